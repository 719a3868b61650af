using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Sys
{
    /// <summary>
    /// The stored procedures of SysRodoCel that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class SysRodoCel
    {
        public static DataTable pSysRodoCel_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long cel_id, object pracownik_id, object kontrahent_id, object kontakt_id)
        {
            return Procedura.Lista(connection, transakcja, "pSysRodoCel_lst", "@cel_id", cel_id,
                "@pracownik_id", pracownik_id, "@kontrahent_id", kontrahent_id, "@kontakt_id", kontakt_id);
        }
    }
}
