using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of KorespondencjaRodzaj that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class KorespondencjaRodzaj
    {
        public static void pKorespondencjaRodzaj_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id, string nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKorespondencjaRodzaj_del", ref blad, ref info,
                "@rodzaj_id", rodzaj_id, "@nazwa", nazwa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pKorespondencjaRodzaj_lst(RalberiaSQLConnection connection,
            SqlTransaction transakcja, long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pKorespondencjaRodzaj_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
