using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of KontrahentKontakt that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class KontrahentKontakt
    {
        public static void pKontrahentKontakt_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontakt_id, string kontakt, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentKontakt_del", ref blad, ref info,
                "@kontakt_id", kontakt_id, "@kontakt", kontakt, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
