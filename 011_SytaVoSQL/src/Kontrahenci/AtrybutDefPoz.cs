using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Kontrahenci
{
    /// <summary>
    /// The stored procedures of AtrybutDefPoz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class AtrybutDefPoz
    {
        public static void pKontrahentAtrybutDefPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long atrybut_poz_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentAtrybutDefPoz_del", ref blad, ref info,
                "@atrybut_poz_id", atrybut_poz_id).Dispose();
        }

        public static DataTable pKontrahentAtrybutDefPoz_lst(RalberiaSQLConnection connection,
            SqlTransaction transakcja, long atrybut_id, long atrybut_poz_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentAtrybutDefPoz_lst",
                "@atrybut_id", atrybut_id, "@atrybut_poz_id", atrybut_poz_id);
        }
    }
}
