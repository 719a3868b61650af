/*
 * Runs the rTowarStrWiekZapas procedure for a user, a date and an optional set of towar rows, and
 * loads its results into a DataSet the caller supplies.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class TowarStrWiek
    {
        /// <summary>
        /// There is no transaction argument, so the command runs with Transaction unset. ds must
        /// not be null, because Fill requires a DataSet.
        /// </summary>
        public static void rTowarStrWiekZapas(RalberiaSQLConnection connection, long usr_id, DateTime data, DDaneDod dTowar, DataSet ds)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rTowarStrWiekZapas";

                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@data", data);
                // Rows are sent as dbo.dDaneDod only when present. An omitted parameter reaches
                // the procedure as an empty table.
                if (dTowar != null && dTowar.Count > 0)
                {
                    var p = cmd.Parameters.AddWithValue("@dTowar", dTowar);
                    p.TypeName = "dbo.dDaneDod";
                    p.SqlDbType = SqlDbType.Structured;
                }

                using (var da = new SqlDataAdapter(cmd))
                {
                    // The first result set goes into the table str_wiek_zapas, and any later sets
                    // keep the default names Table1 and onward. If ds already holds
                    // str_wiek_zapas, rows are added to that table.
                    da.TableMappings.Add("Table", "str_wiek_zapas");
                    da.Fill(ds);
                }
            }
        }
    }
}
