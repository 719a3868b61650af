/*
 * Wraps SQL Server stored procedures that save, create, delete, mark as sent and list MailDok
 * records. Each method builds a stored-procedure command on the caller's connection, enlists it in
 * the given transaction and binds its arguments by name. It then runs the command through a data
 * reader that is read once and closed, or through a SqlDataAdapter. Status comes back in the @blad
 * and @info output parameters, which are copied into the caller's ref arguments only after the
 * reader or adapter has finished. SqlClient fills output values only once the result stream is
 * closed. The methods share no state, so each call stands alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class MailDok
    {
        /// <summary>
        /// Sends the full record (subject, body, attachment and its name, block flag) in one
        /// procedure call. The maildok_id passed in is sent to the procedure and then overwritten
        /// with the value the procedure leaves in that parameter.
        /// </summary>
        public static void pMailDok(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long maildok_id, long kontrahent_id, long obiekt_id, long dokument_id, string email, bool czy_blokada, string temat, string tresc, byte[] zalacznik, string zalacznik_nazwa, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMailDok";
                // Assigning the caller's transaction is required when the connection has one open,
                // because SqlClient rejects a command whose connection has a pending local
                // transaction that the command does not carry.
                cmd.Transaction = transakcja;

                // AddWithValue infers BigInt from the long, and InputOutput makes SQL Server
                // return the parameter's final value, which is copied back into maildok_id after
                // execution.
                cmd.Parameters.AddWithValue("@maildok_id", maildok_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                cmd.Parameters.AddWithValue("@dokument_id", dokument_id);
                // String arguments are bound as NVarChar sized to the value. A null string or a
                // null attachment leaves Value null, which SqlClient treats as a parameter not
                // supplied rather than as SQL NULL.
                cmd.Parameters.AddWithValue("@email", email);
                cmd.Parameters.AddWithValue("@czy_blokada", czy_blokada);
                cmd.Parameters.AddWithValue("@temat", temat);
                cmd.Parameters.AddWithValue("@tresc", tresc);
                cmd.Parameters.AddWithValue("@zalacznik", zalacznik);
                cmd.Parameters.AddWithValue("@zalacznik_nazwa", zalacznik_nazwa);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // Neither output is given an input value, and @info is sized for up to 250
                // characters.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Any row the procedure selects is read at most once and then discarded. Closing
                // the reader is what makes the output parameter values readable below.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                // The casts assume non-NULL outputs. If the procedure leaves @blad NULL, Value is
                // DBNull and the cast throws InvalidCastException after maildok_id has already
                // been updated, and info keeps its old value.
                maildok_id = (Int64)cmd.Parameters["@maildok_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static void pMailDok_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long maildok_id, long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMailDok_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maildok_id", maildok_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Follows the same pattern as pMailDok with a smaller argument set: no subject, body,
        /// block flag or attachment name. maildok_id again comes back through an InputOutput
        /// parameter.
        /// </summary>
        public static void pMailDokTworz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long maildok_id, long obiekt_id, long dokument_id, string email, long kontrahent_id, byte[] zalacznik, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMailDokTworz";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maildok_id", maildok_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                cmd.Parameters.AddWithValue("@dokument_id", dokument_id);
                cmd.Parameters.AddWithValue("@email", email);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@zalacznik", zalacznik);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                maildok_id = (Int64)cmd.Parameters["@maildok_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Records the send result for an existing record, using the same output handling as the
        /// other writing methods.
        /// </summary>
        public static void pMailDokWys(RalberiaSQLConnection connection, SqlTransaction transakcja, long maildok_id, DateTime? data_wys, string info_wys, string usr_wys, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMailDokWys";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maildok_id", maildok_id);
                // A null DateTime? is sent as DBNull.Value so the procedure receives SQL NULL
                // instead of a missing parameter. A non-null value boxes to a plain DateTime.
                if (data_wys != null)
                {
                    cmd.Parameters.AddWithValue("@data_wys", data_wys);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@data_wys", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@info_wys", info_wys);
                cmd.Parameters.AddWithValue("@usr_wys", usr_wys);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static DataTable pMailDokGetWdrDok(RalberiaSQLConnection connection, SqlTransaction transakcja, long obiekt_id, long dokument_id, ref short blad, ref string info)
        {
            DataTable dt = new DataTable();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMailDokGetWdrDok";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                cmd.Parameters.AddWithValue("@dokument_id", dokument_id);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Fill runs and closes its own reader before returning, so the output parameters
                // can be read right after it.
                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }

            return dt;
        }

        /// <summary>
        /// This list query has no status outputs, so any failure reaches the caller only as an
        /// exception. Only the first result set is loaded.
        /// </summary>
        public static DataTable pMailDok_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long maildok_id, bool czy_zalacznik, long kontrahent_id, DateTime? data_od, DateTime? data_do, long usr_id)
        {
            DataTable dt = new DataTable();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMailDok_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maildok_id", maildok_id);
                cmd.Parameters.AddWithValue("@czy_zalacznik", czy_zalacznik);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                // The two date bounds are handled independently. For example, data_od given and
                // data_do null sends the value in @data_od and SQL NULL in @data_do.
                if (data_od != null)
                {
                    cmd.Parameters.AddWithValue("@data_od", data_od);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@data_od", DBNull.Value);
                }
                if (data_do != null)
                {
                    cmd.Parameters.AddWithValue("@data_do", data_do);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@data_do", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);

                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }

            return dt;
        }

    }
}
