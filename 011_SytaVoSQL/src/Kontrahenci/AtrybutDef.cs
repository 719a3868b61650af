using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Kontrahenci
{
    /// <summary>
    /// The stored procedures of AtrybutDef that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class AtrybutDef
    {
        public static void pKontrahentAtrybutDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long atrybut_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentAtrybutDef_del", ref blad, ref info,
                "@atrybut_id", atrybut_id).Dispose();
        }

        public static DataTable pKontrahentAtrybutDef_lst(RalberiaSQLConnection connection,
            SqlTransaction transakcja, long atrybut_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentAtrybutDef_lst", "@atrybut_id", atrybut_id);
        }
    }
}
