/*
 * Holds two stored-procedure wrappers keyed by usr_id. pKontrahentUsr sends the id with an
 * optional table of rows and reads nothing back, while pKontrahentUsr_lst returns the procedure's
 * rows as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class KontrahentUsr
    {
        public static void pKontrahentUsr(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long usr_id, SytaVo.SQL.Typy.DDane dKontrahent)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pKontrahentUsr";
                Komenda.Transaction = transakcja;

                Komenda.Parameters.AddWithValue("@usr_id", usr_id);

                // The table-valued parameter is added only when there are rows; for a null or
                // empty DDane, @dKontrahent is not sent at all.
                if (dKontrahent != null && dKontrahent.Count > 0)
                {
                    SqlParameter parKontr = Komenda.Parameters.AddWithValue("@dKontrahent", dKontrahent);
                    // Structured needs the server-side table type name, and the DDane columns must
                    // fit dbo.dDane.
                    parKontr.TypeName = "dbo.dDane";
                    parKontr.SqlDbType = SqlDbType.Structured;
                }

                using (SqlDataReader Reader = Komenda.ExecuteReader())
                {
                    // Any result rows are dropped; closing the reader ends the call before the
                    // command is disposed.
                    Reader.Read();
                    Reader.Close();
                }
            }
        }

        public static DataTable pKontrahentUsr_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long usr_id)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pKontrahentUsr_lst";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@usr_id", usr_id);

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }
    }
}
