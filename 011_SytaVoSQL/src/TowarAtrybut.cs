using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarAtrybut that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarAtrybut
    {
        public static void pTowarAtrybut(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id,
            long atrybut_id, long atrybut_poz_id, string tekst, decimal wartosc, DateTime data, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pTowarAtrybut", ref blad, ref info, "@towar_id", towar_id,
                "@atrybut_id", atrybut_id, "@atrybut_poz_id", atrybut_poz_id, "@tekst", tekst, "@wartosc", wartosc, "@data", data).Dispose();
        }

        public static void pTowarAtrybut_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id, long atrybut_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pTowarAtrybut_del", ref blad, ref info, "@towar_id", towar_id,
                "@atrybut_id", atrybut_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
