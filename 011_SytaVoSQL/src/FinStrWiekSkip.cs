using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of FinStrWiekSkip that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinStrWiekSkip
    {
        public static void pFinStrWiekSkip(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontrahent_id)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinStrWiekSkip",
                "@kontrahent_id", kontrahent_id))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        public static DataTable pFinStrWiekSkip_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontrahent_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinStrWiekSkip_lst", "@kontrahent_id", kontrahent_id);
        }
    }
}
