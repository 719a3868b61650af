using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of KontrahentGrupaDef that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class KontrahentGrupaDef
    {
        public static void pKontrahentGrupaDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long grupa_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentGrupaDef_del", ref blad, ref info,
                "@grupa_id", grupa_id).Dispose();
        }

        public static DataTable pKontrahentGrupaDef_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long grupa_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentGrupaDef_lst", "@grupa_id", grupa_id);
        }
    }
}
