using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinDekretObiZmn that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinDekretObiZmn
    {
        public static void pFinDekretObiZmn_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long zmienna_id, long obiekt_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDekretObiZmn_del", ref blad, ref info,
                "@zmienna_id", zmienna_id, "@obiekt_id", obiekt_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinDekretObiZmn_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long zmienna_id, long obiekt_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinDekretObiZmn_lst", "@zmienna_id", zmienna_id,
                "@obiekt_id", obiekt_id);
        }
    }
}
