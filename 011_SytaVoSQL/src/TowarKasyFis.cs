/*
 * Wraps the pTowarKasyFis stored procedure. Within the caller's transaction it sends the
 * czy_delete flag, an optional table-valued batch typed dbo.dDane, and the ids kasyfis_def_id and
 * dzial_id, then returns the procedure's @blad and @info outputs through ref arguments.
 */
using ZenriBex;
using System.Data;
using System.Data.SqlClient;

using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class TowarKasyFis
    {
        public static void pTowarKasyFis(RalberiaSQLConnection connection, SqlTransaction transakcja,
            bool czy_delete, Typy.DDane dTowary, long kasyfis_def_id, long dzial_id,
            ref short blad, ref string info)
        {
            using (SqlCommand sqlcmd = connection.CreateCommand())
            {
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.CommandText = "pTowarKasyFis";
                sqlcmd.Transaction = transakcja;

                // Stored-procedure parameters are matched by name, so the order in which they are
                // added does not matter.
                sqlcmd.Parameters.AddWithValue("@czy_delete", czy_delete);
                if (dTowary != null && dTowary.Count > 0)
                {
                    SqlParameter dDane = sqlcmd.Parameters.AddWithValue("@dTowary", dTowary);
                    dDane.TypeName = "dbo.dDane";
                    dDane.SqlDbType = SqlDbType.Structured;
                }
                sqlcmd.Parameters.AddWithValue("@kasyfis_def_id", kasyfis_def_id);
                sqlcmd.Parameters.AddWithValue("@dzial_id", dzial_id);

                sqlcmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                sqlcmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                sqlcmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sqlcmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Closing the reader first is what makes the output values readable below; a NULL
                // output would make the unbox casts throw.
                using (SqlDataReader reader = sqlcmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)sqlcmd.Parameters["@blad"].Value;
                info = (string)sqlcmd.Parameters["@info"].Value;
            }
        }

    }
}
