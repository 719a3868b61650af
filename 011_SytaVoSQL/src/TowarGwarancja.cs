/*
 * Wraps three stored procedures as static methods that use the caller's connection and transaction
 * and keep no state. pTowarGwarancja sends nazwa and tekst, returns the id the procedure leaves in
 * @gwarancja_id, and reports through blad and info. pTowarGwarancja_lst returns rows for one
 * gwarancja_id. rTowarGwarancja sends dokspr_id with an optional DDane table and returns the rows
 * the procedure selects.
 */
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class TowarGwarancja
    {

        #region Metody (pTowarGwarancja + pTowarGwarancja_lst + rTowarGwarancja)

        /// <summary>
        /// Dodaje wpis Towar_Gwarancja
        /// </summary>
        public static void pTowarGwarancja(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
           ref long gwarancja_id, string nazwa, string tekst, ref short blad, ref string info)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pTowarGwarancja";
                Komenda.Transaction = transakcja;
                // The caller's gwarancja_id is sent as bigint and replaced by the procedure's
                // value; a NULL coming back makes the (long) cast below throw.
                Komenda.Parameters.AddWithValue("@gwarancja_id", gwarancja_id).Direction = ParameterDirection.InputOutput;
                Komenda.Parameters.AddWithValue("@nazwa", nazwa);
                Komenda.Parameters.AddWithValue("@tekst", tekst);
                Komenda.Parameters.Add("@blad", SqlDbType.SmallInt);
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 250);
                Komenda.Parameters["@blad"].Direction = ParameterDirection.Output;
                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;
                // The reader must be closed before the output parameters hold the procedure's
                // values, which is why this block comes before the three reads.
                using (SqlDataReader Reader = Komenda.ExecuteReader())
                {
                    Reader.Read();
                    Reader.Close();
                }
                gwarancja_id = (long)Komenda.Parameters["@gwarancja_id"].Value;
                blad = (short)Komenda.Parameters["@blad"].Value;
                // A NULL @blad or @info arrives as DBNull and throws on these casts.
                info = (string)Komenda.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Pobiera listę Towar_Gwarancja
        /// </summary>
        public static DataTable pTowarGwarancja_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long gwarancja_id)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pTowarGwarancja_lst";
                Komenda.Transaction = transakcja;
                // Returns every row pTowarGwarancja_lst gives for this id, or an empty table.
                Komenda.Parameters.AddWithValue("@gwarancja_id", gwarancja_id);

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }

        /// <summary>
        /// Pobiera gwarancje dla towarów z dokumentu dTowar
        /// </summary>
        public static DataTable rTowarGwarancja(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, SytaVo.SQL.Typy.DDane dTowar)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "rTowarGwarancja";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@dokspr_id", dokspr_id); 

                // The table-valued parameter goes only when dTowar has rows; for null or empty,
                // only @dokspr_id is sent.
                if (dTowar != null && dTowar.Count > 0)
                {
                    SqlParameter par = Komenda.Parameters.AddWithValue("@dTowar", dTowar);
                    // A structured parameter needs the server type name, and the DDane columns
                    // must fit dbo.dDane.
                    par.TypeName = "dbo.dDane";
                    par.SqlDbType = SqlDbType.Structured;
                }

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    // All of dTowar's rows travel as one parameter in a single call, and Fill
                    // collects the first result set into ret_tbl.
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }
        #endregion
    }
}
