using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of KontrahentGrupaAtrybut that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class KontrahentGrupaAtrybut
    {
        public static void pKontrahentGrupaAtr_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long atrybut_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentGrupaAtr_del", ref blad, ref info, "@atrybut_id", atrybut_id).Dispose();
        }

        public static DataTable pKontrahentGrupaAtr_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long numer, long atrybut_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentGrupaAtr_lst",
                "@numer", numer, "@atrybut_id", atrybut_id);
        }
    }
}
