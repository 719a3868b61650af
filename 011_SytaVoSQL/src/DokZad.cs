using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokZad that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokZad
    {
        public static void rDokZad(RalberiaSQLConnection connection, SqlTransaction transakcja, object dokzad_id,
            long usr_id, DataSet ds)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rDokZad", "@dokzad_id", dokzad_id,
                "@usr_id", usr_id))
            {
                Procedura.Wypelnij(connection, cmd, ds);
            }
        }
    }
}
