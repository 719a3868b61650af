using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of CRM that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class CRM
    {
        public static void pKontrahentCRM_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long crm_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentCRM_del", ref blad, ref info, "@crm_id", crm_id).Dispose();
        }

        public static DataTable rKontrahentCRM_adres(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dcrm, DDane dpola)
        {
            return Procedura.Lista(connection, transakcja, "rKontrahentCRM_adres", "@dcrm", dcrm, "@dpola", dpola);
        }
    }
}
