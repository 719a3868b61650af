using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Pojazdy
{
    /// <summary>
    /// The stored procedures of SamPrzejazd that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class SamPrzejazd
    {
        public static void rSamEwdPrzejazdy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long pojazd_id, long okres_id, DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rSamEwdPrzejazdy",
                "@pojazd_id", pojazd_id, "@okres_id", okres_id))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }
    }
}
