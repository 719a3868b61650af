using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Ewd
{
    /// <summary>
    /// The stored procedures of EwdDokWew that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class EwdDokWew
    {
        public static void rEwdDokWew_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long ewdzaknag_id, DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rEwdDokWew_lst",
                "@ewdzaknag_id", ewdzaknag_id))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }
    }
}
