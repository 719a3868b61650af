/*
 * Static wrappers run named stored procedures for document kinds, mobile parameters and mobile
 * logins, each on a caller-supplied connection and transaction. Write and delete calls pass their
 * arguments as named parameters, run the procedure, and return a status code and a message through
 * the ref arguments `blad` and `info`. List calls copy the procedure's first result set into a new
 * DataTable. The class holds no state between calls, so each call builds, runs and disposes its
 * own command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using System.Windows.Forms;
namespace SytaVo.SQL
{
    public class DokZaoRodz
    {

        /// <summary>
        /// pDokZaoRodz
        /// </summary>
        public static void pDokZaoRodz(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long rodzaj_id,
            bool aktywny,
            string nazwa,
            string maska,
            Int16 numer_dl,
            string numer_zn,
            bool czy_brutto,
            bool czy_rezerwacja,
            string konto,
            long wdrdok_id,
            string prefiks,
            string mail_temat,
            string mail_tresc,
            long dokspr_rodz_id,
            Int16 dokspr_cykl_data,
            long handlowiec_id,
            string wdr_opis,
            bool czy_symtow_wdr,
            Int16 sort,
            ref Int16 blad,
            ref string info)
        {
            // The command is disposed when the block ends, but output values are copied into the
            // ref arguments before that, so callers keep them.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // With CommandType.StoredProcedure, SqlClient binds parameters by name, so the
                // order of the Add calls below need not match the procedure's declared order (for
                // example, @czy_rezerwacja comes before @czy_brutto here).
                cmd.CommandText = "pDokZaoRodz";
                // A null transaction runs the command outside any transaction; SqlClient requires
                // this to be the connection's open transaction if it has one.
                cmd.Transaction = transakcja;
                // InputOutput sends the caller's rodzaj_id in and lets the procedure overwrite it;
                // the new value is copied back into the ref argument after execution.
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                // A C# null string stored via AddWithValue leaves the parameter without a value,
                // which SqlClient treats as not supplied rather than SQL NULL; the same holds for
                // the other string arguments in this class.
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@maska", maska);
                cmd.Parameters.AddWithValue("@numer_dl", numer_dl);
                cmd.Parameters.AddWithValue("@numer_zn", numer_zn);
                cmd.Parameters.AddWithValue("@czy_rezerwacja", czy_rezerwacja);
                cmd.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                cmd.Parameters.AddWithValue("@konto", konto);
                cmd.Parameters.AddWithValue("@wdrdok_id", wdrdok_id);
                cmd.Parameters.AddWithValue("@prefiks", prefiks);
                cmd.Parameters.AddWithValue("@mail_temat", mail_temat);
                cmd.Parameters.AddWithValue("@mail_tresc", mail_tresc);
                cmd.Parameters.AddWithValue("@dokspr_rodz_id", dokspr_rodz_id);
                cmd.Parameters.AddWithValue("@dokspr_cykl_data", dokspr_cykl_data);
                cmd.Parameters.AddWithValue("@handlowiec_id", handlowiec_id);
                cmd.Parameters.AddWithValue("@wdr_opis", wdr_opis);
                cmd.Parameters.AddWithValue("@czy_symtow_wdr", czy_symtow_wdr);
                cmd.Parameters.AddWithValue("@sort", sort);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                // The message buffer is declared as VarChar of size 250, which caps the length of
                // text returned in @info.
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // Only the first row of any result set is read, and then discarded; SqlClient
                // fills output parameters only once the reader is closed, so the reads of Value
                // below must follow this block.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }
                // These direct casts assume the procedure set every output; a DBNull left in
                // @rodzaj_id, @blad or @info makes the cast throw InvalidCastException instead of
                // returning.
                rodzaj_id = (long)cmd.Parameters["@rodzaj_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// pDokZaoRodz_del
        /// </summary>
        public static void pDokZaoRodz_del(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id,
            string nazwa,
            long usr_id,
            string usr_nazwa,
            ref Int16 blad,
            ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoRodz_del";
                cmd.Transaction = transakcja;
                // Unlike the save call, rodzaj_id is input only here, so the procedure cannot
                // report a changed id back.
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // The same read, close and then collect-outputs order as in pDokZaoRodz applies,
                // because output values are available only after the reader is closed.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// pDokZaoRodz_lst
        /// </summary>
        public static DataTable pDokZaoRodz_lst(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id
            )
        {
            // A fresh table is created on every call, so callers own the result and never share it
            // across calls.
            DataTable lista = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoRodz_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                // Fill opens the connection if it is closed and restores its state afterward; it
                // loads only the first result set, and an empty result gives columns with no rows.
                using (SqlDataAdapter IN = new SqlDataAdapter(cmd))
                {
                    IN.Fill(lista);
                }
            }
            return lista;
        }


        /// <summary>
        /// pParametryMob
        /// </summary>
        public static void pParametryMob(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long numer,
            Int16 typ,
            Nullable<decimal> wartosc,
            Nullable<DateTime> data,
            string tekst,
            long usr_id,
            ref Int16 blad,
            ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pParametryMob";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@numer", numer);
                cmd.Parameters.AddWithValue("@typ", typ);
                // Boxing a null Nullable gives a plain null, which would count as an unsupplied
                // parameter, so DBNull.Value is passed explicitly to send SQL NULL.
                if (wartosc != null) cmd.Parameters.AddWithValue("@wartosc", wartosc);
                else cmd.Parameters.AddWithValue("@wartosc", DBNull.Value);
                // The same DBNull mapping applies to the date; a non-null value is sent boxed as a
                // DateTime.
                if (data != null) cmd.Parameters.AddWithValue("@data", data);
                else cmd.Parameters.AddWithValue("@data", DBNull.Value);
                // The text argument gets no DBNull mapping, so a null string here is treated as
                // not supplied, unlike wartosc and data.
                cmd.Parameters.AddWithValue("@tekst", tekst);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }
                // Status and message are read only after the reader closes, and they throw on cast
                // if the procedure leaves them NULL.
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// pParametryMob_lst
        /// </summary>
        public static DataTable pParametryMob_lst(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long numer,
            long usr_id
            )
        {
            DataTable lista = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pParametryMob_lst";
                cmd.Transaction = transakcja;
                // The two inputs are passed as-is, with no check for zero or negative values; any
                // filtering by numer and usr_id happens in the procedure.
                cmd.Parameters.AddWithValue("@numer", numer);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataAdapter IN = new SqlDataAdapter(cmd))
                {
                    IN.Fill(lista);
                }
            }
            return lista;
        }


        /// <summary>
        /// pMobLogin_lst
        /// </summary>
        public static DataTable pMobLogin_lst(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long login_id,
            string aplikacja
            )
        {
            DataTable lista = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pMobLogin_lst";
                cmd.Transaction = transakcja;
                // A null aplikacja string is treated as not supplied, so the procedure's default
                // for @aplikacja, if any, applies.
                cmd.Parameters.AddWithValue("@login_id", login_id);
                cmd.Parameters.AddWithValue("@aplikacja", aplikacja);
                using (SqlDataAdapter IN = new SqlDataAdapter(cmd))
                {
                    IN.Fill(lista);
                }
            }
            return lista;
        }


        /// <summary>
        /// pMobLogin_del
        /// </summary>
        public static void pMobLogin_del(
            RalberiaSQLConnection connection, SqlTransaction transakcja,
            long login_id,
            long usr_id,
            string usr_del,
            ref Int16 blad,
            ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pMobLogin_del";
                cmd.Transaction = transakcja;
                // usr_id is sent as a number and usr_del as text, each under its own parameter
                // name, alongside the login id to remove.
                cmd.Parameters.AddWithValue("@login_id", login_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                // No rows are expected to matter here; the reader is opened and closed so the
                // output parameters are filled before the reads below.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

    }
}
