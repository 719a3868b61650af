/*
 * Wraps the buffer stored procedures as static ADO.NET calls that run on the connection and
 * transaction the caller supplies, so several calls can commit or roll back together. The writing
 * methods share one pattern: set CommandType.StoredProcedure, bind inputs, declare output
 * parameters, run a reader, close it, then copy the outputs back through ref arguments. The two
 * list methods hand the command to a SqlDataAdapter and return the filled DataSet or DataTable.
 * Nothing is kept between calls apart from two constant parent ids.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace miroTra.SQL
{
    public class Bufor
    {
        /// <summary>
        /// Named bufor_id_nad values (-1 and 0) exposed to callers; the shown methods pass
        /// bufor_id_nad through as given and never compare it against these.
        /// </summary>
        public const long BUFOR_ID_NAD_ZAKUP = -1;
        public const long BUFOR_ID_NAD_SPRZEDAZ = 0;

        /// <summary>
        /// Saves one buffer line through pBufor. All pricing values (cenbaz, cena, rabat, cenan,
        /// cenab, netto, vat, brutto) are sent exactly as given, and none is computed or checked
        /// here. The procedure's status comes back in blad and info.
        /// </summary>
        public static void pBufor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long bufor_id, long bufor_id_nad, long usr_id, long magazyn_id, long towar_id, string towar, decimal ilosc, long jm_id, decimal cenbaz, decimal cena, decimal rabat, decimal cenan, decimal cenab, long vat_id, decimal vat_prc, decimal netto, decimal vat, decimal brutto, string opis, string usr_ins, DDokPozP DokPozP, ref short blad, ref string info)
        {
            //###11
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // With StoredProcedure, CommandText is a procedure name and parameters are matched
                // by name, so the order of the Add calls does not matter.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pBufor";
                cmd.Transaction = transakcja;

                // AddWithValue infers BigInt from the long. InputOutput sends the current id and
                // lets the procedure write back a new or changed one, which is read after
                // execution.
                cmd.Parameters.AddWithValue("@bufor_id", bufor_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@bufor_id_nad", bufor_id_nad);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@towar", towar);
                cmd.Parameters.AddWithValue("@ilosc", ilosc);
                cmd.Parameters.AddWithValue("@jm_id", jm_id);
                cmd.Parameters.AddWithValue("@cenbaz", cenbaz);
                cmd.Parameters.AddWithValue("@cena", cena);
                cmd.Parameters.AddWithValue("@rabat", rabat);
                cmd.Parameters.AddWithValue("@cenan", cenan);
                cmd.Parameters.AddWithValue("@cenab", cenab);
                cmd.Parameters.AddWithValue("@vat_id", vat_id);
                cmd.Parameters.AddWithValue("@vat_prc", vat_prc);
                cmd.Parameters.AddWithValue("@netto", netto);
                cmd.Parameters.AddWithValue("@vat", vat);
                cmd.Parameters.AddWithValue("@brutto", brutto);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                // The table-valued @DokPozP is bound only when it has rows. With null or an empty
                // collection the parameter is left out of the call entirely.
                if (DokPozP != null && DokPozP.Count > 0)
                {
                    SqlParameter param = cmd.Parameters.AddWithValue("@DokPozP", DokPozP);
                    // TypeName must match the SQL Server table type exactly, and Structured makes
                    // SqlClient send DokPozP as rows of that type.
                    param.TypeName = "dbo.dDokPozP";
                    param.SqlDbType = SqlDbType.Structured;
                }

                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                // The reader is opened only to run the procedure, and any returned row is ignored.
                // SqlClient fills output parameters only after the reader is closed, so the reads
                // below must stay after this block.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // These are direct casts: a NULL output arrives as DBNull and would throw
                // InvalidCastException, so the procedure has to set all three.
                bufor_id = (long)cmd.Parameters["@bufor_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Deletes one buffer line by bufor_id, passing usr_id and usr_ins. The outcome is reported
        /// only through blad and info.
        /// </summary>
        public static void pBufor_del(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, long bufor_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            //###11
            using (System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pBufor_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@bufor_id", bufor_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pBuforNew with a header text and optional dDane rows. bufor_id_nad is sent in and
        /// replaced by the value the procedure returns; pBufor takes a parent id under the same
        /// name.
        /// </summary>
        public static void pBuforNew(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long bufor_id_nad, string naglowek, DDane dBuforGet, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            //###12
            using (SqlCommand cmd = connection.CreateCommand ())
            { 
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pBuforNew";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@bufor_id_nad", bufor_id_nad).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@naglowek", naglowek);
                // dBuforGet is bound as a dbo.dDane table-valued parameter only when it holds
                // rows; otherwise it is omitted.
                if (dBuforGet != null && dBuforGet.Count > 0)
                {
                    SqlParameter param = cmd.Parameters.AddWithValue("@dBuforGet", dBuforGet);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                
                cmd.Parameters.Add ("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add ("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close ();
                }

                bufor_id_nad = (long)cmd.Parameters["@bufor_id_nad"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pBuforZakup for one towar_id. Unlike the other writers, it sends nothing for its
        /// four results: bufor_id, status, info and ilosc are pure outputs, so their incoming ref
        /// values are ignored and overwritten.
        /// </summary>
        public static void pBuforZakup(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id, ref long bufor_id, ref string status, ref string info, ref decimal ilosc)
        {
            using (System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pBuforZakup";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@towar_id", towar_id);

                // These are pure Output parameters, so their types and sizes are given explicitly.
                // @status holds up to 100 characters and @info up to 250.
                cmd.Parameters.Add("@bufor_id", System.Data.SqlDbType.BigInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@status", System.Data.SqlDbType.VarChar, 100).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@ilosc", System.Data.SqlDbType.Decimal).Direction = ParameterDirection.Output;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // Each cast needs a non-NULL output; a DBNull in any of the four throws
                // InvalidCastException.
                bufor_id = (long)cmd.Parameters["@bufor_id"].Value;
                status = (string)cmd.Parameters["@status"].Value;
                info = (string)cmd.Parameters["@info"].Value;
                ilosc = (decimal)cmd.Parameters["@ilosc"].Value;
            }
        }

        /// <summary>
        /// Lists buffer data for the given user, line and parent ids. Fill adds one DataTable per
        /// result set the procedure returns, named Table, Table1 and so on.
        /// </summary>
        public static DataSet pBufor_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id, long bufor_id, long bufor_id_nad)
        {
            DataSet dbset = new DataSet();
            //###12
            using(System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand ())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pBufor_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@usr_id", usr_id) ;
                cmd.Parameters.AddWithValue("@bufor_id", bufor_id) ;
                cmd.Parameters.AddWithValue("@bufor_id_nad", bufor_id_nad) ;
                
                using (SqlDataAdapter dbadapter = new SqlDataAdapter(cmd))
                {
                    dbadapter.Fill(dbset);
                }
            }
            return dbset;
        }

        /// <summary>
        /// Lists rows for one bufor_id and towar_id. Unlike pBufor_lst, it returns a single
        /// DataTable, which Fill loads from the first result set.
        /// </summary>
        public static DataTable pBufor_lst_partia(RalberiaSQLConnection connection, SqlTransaction transakcja, long bufor_id, long towar_id)
        {
            DataTable dbtable = new DataTable();

            //###12
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pBufor_lst_partia";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@bufor_id", bufor_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);

                using (SqlDataAdapter dbadapter = new SqlDataAdapter(cmd))
                {
                    dbadapter.Fill(dbtable);
                }
            }
            return dbtable;
        } 
     
    }
}
