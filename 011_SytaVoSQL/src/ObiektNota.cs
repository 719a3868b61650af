/*
 * Wraps the pObiektNota stored procedures that save, delete, fetch and list notes attached to an
 * object. Each static method builds a stored-procedure command on the caller's connection, enlists
 * it in the caller's transaction and binds its arguments by name. Save and delete run the command
 * through a reader only to collect the blad and info outputs, while fetch and list fill a new
 * DataTable. GetText runs the same fetch procedure and flattens its rows into display markup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class ObiektNota
    {
        /// <summary>
        /// Saves a note. nota_id goes in and comes back through the same parameter, so the caller
        /// ends up holding the key the procedure returns, such as the id of a newly inserted note.
        /// blad and info carry the procedure's status code and message.
        /// </summary>
        public static void pObiektNota(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long nota_id,
         long obiekt_id, long dane_id, string nota, bool czy_tajne, long usr_id, long usr_ins_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pObiektNota";
                sqlcmd.Transaction = transakcja;

                // InputOutput makes the value the procedure leaves in @nota_id replace the
                // caller's nota_id afterwards.
                sqlcmd.Parameters.AddWithValue("@nota_id", nota_id).Direction = ParameterDirection.InputOutput;
                sqlcmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                sqlcmd.Parameters.AddWithValue("@dane_id", dane_id);
                sqlcmd.Parameters.AddWithValue("@nota", nota);
                sqlcmd.Parameters.AddWithValue("@czy_tajne", czy_tajne);
                sqlcmd.Parameters.AddWithValue("@usr_id", usr_id);
                sqlcmd.Parameters.AddWithValue("@usr_ins_id", usr_ins_id);
                sqlcmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                sqlcmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                // The reader is read once and closed before any output is read, because SqlClient
                // fills output parameters only after the reader has been closed.
                using (SqlDataReader dr = sqlcmd.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }

                // These unboxing casts need the exact types; if the procedure leaves an output as
                // DBNull, the cast throws InvalidCastException.
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
                nota_id = (long)sqlcmd.Parameters["@nota_id"].Value;
            }
        }

        /// <summary>
        /// Deletes one note by id and passes the acting user's id and name to the procedure; only
        /// the status and message come back.
        /// </summary>
        public static void pObiektNota_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long nota_id,
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pObiektNota_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@nota_id", nota_id);
                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@usr_del", usr_del);
                command.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                command.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the procedure's result set as a new DataTable, which is empty when no row
        /// matches.
        /// </summary>
        public static DataTable pObiektNota_get(RalberiaSQLConnection connection, SqlTransaction transakcja,
              long nota_id, long obiekt_id, long dane_id, long usr_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pObiektNota_get";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@nota_id", nota_id);
                command.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                command.Parameters.AddWithValue("@dane_id", dane_id);
                command.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter a = new SqlDataAdapter(command))
                {
                    a.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Runs the same call as pObiektNota_get but returns display text instead of the table.
        /// </summary>
        public static string GetText(RalberiaSQLConnection connection, SqlTransaction transakcja,
               long nota_id, long obiekt_id, long dane_id, long usr_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pObiektNota_get";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@nota_id", nota_id);
                command.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                command.Parameters.AddWithValue("@dane_id", dane_id);
                command.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter a = new SqlDataAdapter(command))
                {
                    a.Fill(dt);
                }
            }

            // Each row adds a font-tagged header holding the insert date and the user, two spaces
            // apart, then a newline, then the note text. Nothing separates one row from the next,
            // so a second header follows the first note directly. With no rows the result is an
            // empty string. The columns data_ins, usr_ins and nota must be present, or the row
            // indexer throws.
            string str = "";
            foreach (DataRow dr in dt.Rows)
            {
                str += @"<font face=""Microsoft Yahei"" color=""blue"">" + dr["data_ins"].ToString() + "  " + dr["usr_ins"].ToString() + @"</font>";
                str += Environment.NewLine;
                str += dr["nota"].ToString();
            }
            return str;
        }

        /// <summary>
        /// Lists the notes for a data id as seen by usr_id and returns the procedure's rows
        /// unchanged.
        /// </summary>
        public static DataTable pObiektNota_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dane_id, long usr_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pObiektNota_lst";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@dane_id", dane_id);
                command.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter a = new SqlDataAdapter(command))
                {
                    a.Fill(dt);
                }
            }
            return dt;
        }
    }
}
