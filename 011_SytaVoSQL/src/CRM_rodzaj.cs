using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of CRM_rodzaj that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class CRM_rodzaj
    {
        public static void pKontrahentCRMRodz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentCRMRodz_del", ref blad, ref info,
                "@rodzaj_id", rodzaj_id).Dispose();
        }

        public static DataTable pKontrahentCRMRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentCRMRodz_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
