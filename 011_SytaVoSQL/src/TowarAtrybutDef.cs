using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarAtrybutDef that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarAtrybutDef
    {
        public static DataTable pTowarAtrybutDef_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rowindex, long p3)
        {
            return Procedura.Lista(connection, transakcja, "pTowarAtrybutDef_lst_poz", "@rowindex", rowindex,
                "@p3", p3);
        }
    }
}
