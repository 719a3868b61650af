using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of Przelew that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class Przelew
    {
        public static DataTable rPrzelewLista(RalberiaSQLConnection connection, DDane dane, bool czy_grupa)
        {
            return Procedura.Lista(connection, null, "rPrzelewLista", "@dane", dane, "@czy_grupa", czy_grupa);
        }
    }
}
