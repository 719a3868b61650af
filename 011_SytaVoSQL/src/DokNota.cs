/*
 * Wraps the note stored procedures in static methods. Each method builds one SqlCommand on the
 * caller's connection, enlists it in the caller's transaction and runs it. pDokNota, pDokNota_del,
 * pDokNota_close and pDokNota_close_undo report their outcome through the @blad and @info output
 * parameters, and pDokNota also returns the note id through @nota_id. pDokNota_lst,
 * pDokNota_lst_dok and rDokNota return the procedure's rows in a new DataTable or DataSet. No
 * state is kept between calls, so the order of calls, commit and rollback stay with the caller who
 * owns the transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    /// <summary>
    /// All members are static and the class holds no fields. Each method maps one to one onto the
    /// procedure of the same name.
    /// </summary>
    public class DokNota
    {
        #region Procedures

        #region pDokNota
        public static void pDokNota(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   ref Int64 nota_id,
                   DateTime data_wys,
                   Int64 kontrahent_id,
                   String kontrahent_nazwa,
                   String kontrahent_adres,
                   String kontrahent_nip,
                   String tresc_old,
                   String tresc_new,
                   String usr_wys,
                   String usr_ins,
                   DDokNotaDok dDokNotaDok,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokNota";
                cmd.Transaction = transakcja;
                // InputOutput is what lets the procedure hand a value back in the same parameter.
                // With plain Input, the read-back below would only return the value that was
                // passed in.
                cmd.Parameters.AddWithValue("@nota_id", nota_id).Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@data_wys", data_wys);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                cmd.Parameters.AddWithValue("@tresc_old", tresc_old);
                cmd.Parameters.AddWithValue("@tresc_new", tresc_new);
                cmd.Parameters.AddWithValue("@usr_wys", usr_wys);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // The table-valued parameter is added only when it holds at least one row. With
                // null or an empty collection, @dDokNotaDok is left out and the procedure uses its
                // declared default for it.
                if (dDokNotaDok != null && dDokNotaDok.Count > 0)
                {
                    SqlParameter dDokNotaDokParam = cmd.Parameters.AddWithValue("@dDokNotaDok", dDokNotaDok);
                    // TypeName must name the user-defined table type on the server. Structured
                    // makes SqlClient send the collection as rows of that type.
                    dDokNotaDokParam.TypeName = "dbo.dDokNotaDok";
                    dDokNotaDokParam.SqlDbType = SqlDbType.Structured;
                }
// Output-only parameters need an explicit type because there is no value to infer one from.
// SmallInt matches the Int16 cast used when reading the value back.
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
// Size 250 caps the returned message, so longer text from the procedure arrives cut to 250
// characters.
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                // Output parameter values are filled in only after the reader is closed, so they
                // are read after this block. The single Read consumes at most the first row, and
                // any rows the procedure returns are discarded.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // These casts unbox directly. If the procedure leaves an output NULL, its Value is
                // DBNull and the cast throws InvalidCastException.
                nota_id = (Int64)cmd.Parameters["@nota_id"].Value;
                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokNota_del
        /// <summary>
        /// Deletes the note nota_id through pDokNota_del and passes usr_del along. The result comes
        /// back only in blad and info; nota_id is passed by value and not updated.
        /// </summary>
        public static void pDokNota_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 nota_id,
                   String usr_del,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokNota_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@nota_id", nota_id);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokNota_close
        /// <summary>
        /// Runs pDokNota_close with a tryb value and the DokNag table parameter of type dbo.dDane.
        /// What tryb selects is decided by the procedure. pDokNota_close_undo takes the same
        /// parameters in the same order.
        /// </summary>
        public static void pDokNota_close(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int16 tryb,
                   DDane DokNag,
                   Int64 usr_id,
                   String usr_ins,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // 300 seconds replaces SqlCommand's 30-second default. A run longer than that
                // makes ExecuteReader throw SqlException, and blad and info keep the values the
                // caller passed.
                cmd.CommandTimeout = 300;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokNota_close";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                // The same omission rule as in pDokNota applies: with null or zero rows, @DokNag
                // is not sent and the procedure's default is used.
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter DokNagParam = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    DokNagParam.TypeName = "dbo.dDane";
                    DokNagParam.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokNota_close_undo
        /// <summary>
        /// Calls pDokNota_close_undo with the same argument shape, the same omission of an empty
        /// DokNag and the same 300-second timeout as pDokNota_close. Only the procedure name
        /// differs.
        /// </summary>
        public static void pDokNota_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int16 tryb,
                   DDane DokNag,
                   Int64 usr_id,
                   String usr_ins,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandTimeout = 300;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokNota_close_undo";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@tryb", tryb);
                if (DokNag != null && DokNag.Count > 0)
                {
                    SqlParameter DokNagParam = cmd.Parameters.AddWithValue("@DokNag", DokNag);
                    DokNagParam.TypeName = "dbo.dDane";
                    DokNagParam.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokNota_lst
        /// <summary>
        /// Returns pDokNota_lst rows for the given nota_id, dokzak_id and kontrahent_id. All three
        /// are always sent, so the procedure alone decides what a zero or any other value selects.
        /// </summary>
        public static DataTable pDokNota_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 nota_id,
                   Int64 dokzak_id,
                   Int64 kontrahent_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokNota_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@nota_id", nota_id);
                cmd.Parameters.AddWithValue("@dokzak_id", dokzak_id);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                // Fill loads only the first result set into the table. It opens a closed
                // connection for the call and restores its state afterwards; with a transaction,
                // the connection is already open.
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }
        #endregion


        #region pDokNota_lst_dok
        /// <summary>
        /// Returns the pDokNota_lst_dok rows for one note. When nothing matches, the result is an
        /// empty DataTable, not null.
        /// </summary>
        public static DataTable pDokNota_lst_dok(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 nota_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokNota_lst_dok";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@nota_id", nota_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }
        #endregion


        #region rDokNota
        /// <summary>
        /// A DataSet keeps every result set rDokNota returns. Fill adds one table per set in the
        /// order returned, named Table, Table1, Table2 and so on.
        /// </summary>
        public static DataSet rDokNota(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 nota_id)
        {
            DataSet dataset = new DataSet();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rDokNota";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@nota_id", nota_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dataset);
                }
            }
            return dataset;
        }
        #endregion
        #endregion
    }
}
