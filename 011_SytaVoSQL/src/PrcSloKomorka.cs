using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of PrcSloKomorka that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class PrcSloKomorka
    {
        public static void pPrcSloKomorka_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long komorka_id, string nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pPrcSloKomorka_del", ref blad, ref info,
                "@komorka_id", komorka_id, "@nazwa", nazwa,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pPrcSloKomorka_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long komorka_id)
        {
            return Procedura.Lista(connection, transakcja, "pPrcSloKomorka_lst", "@komorka_id", komorka_id);
        }
    }
}
