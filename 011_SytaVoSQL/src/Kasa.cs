using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of Kasa that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class Kasa
    {
        public static void pKasa_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long kasa_id,
            string symbol, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKasa_del", ref blad, ref info, "@kasa_id", kasa_id,
                "@symbol", symbol, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pKasa_lst(RalberiaSQLConnection connection, long kasa_id)
        {
            return Procedura.Lista(connection, null, "pKasa_lst", "@kasa_id", kasa_id);
        }
    }
}
