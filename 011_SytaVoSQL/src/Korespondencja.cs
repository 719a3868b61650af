using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of Korespondencja that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class Korespondencja
    {
        public static DataTable rKontrahentKoperta(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane kontr, bool czy_faktura)
        {
            return Procedura.Lista(connection, transakcja, "rKontrahentKoperta", "@kontr", kontr,
                "@czy_faktura", czy_faktura);
        }
    }
}
