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
            long sysrodocel_id, object l_pracownik_id, object l_kontrahent_id, object l_kontakt_id)
        {
            return Procedura.Lista(connection, transakcja, "pSysRodoCel_lst", "@sysrodocel_id", sysrodocel_id,
                "@l_pracownik_id", l_pracownik_id, "@l_kontrahent_id", l_kontrahent_id, "@l_kontakt_id", l_kontakt_id);
        }
    }
}
