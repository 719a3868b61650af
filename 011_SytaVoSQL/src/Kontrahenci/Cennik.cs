using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Kontrahenci
{
    /// <summary>
    /// The stored procedures of Cennik that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class Cennik
    {
        public static DataTable pKontrahentCennik_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long cennik_id, long kontrahent_id, long towar_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentCennik_lst", "@cennik_id", cennik_id,
                "@kontrahent_id", kontrahent_id, "@towar_id", towar_id);
        }

        public static void pKontrahentcennik_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long cennik_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentcennik_del", ref blad, ref info,
                "@cennik_id", cennik_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
