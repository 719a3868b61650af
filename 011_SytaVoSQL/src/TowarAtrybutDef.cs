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
            long atrybut_id, long atrybut_poz_id)
        {
            return Procedura.Lista(connection, transakcja, "pTowarAtrybutDef_lst_poz", "@atrybut_id", atrybut_id,
                "@atrybut_poz_id", atrybut_poz_id);
        }
    }
}
