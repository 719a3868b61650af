using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinSkor that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinSkor
    {
        public static void pFinSkorCopy(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id,
            DDaneDod dane, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinSkorCopy", ref blad, ref info, "@plan_id", plan_id,
                "@dane", dane, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinSkorCopy_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long plan_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinSkorCopy_lst", "@plan_id", plan_id);
        }

        public static DataTable pFinSkor_lst(RalberiaSQLConnection connection, long plan_id, long skor_id)
        {
            return Procedura.Lista(connection, null, "pFinSkor_lst", "@plan_id", plan_id, "@skor_id", skor_id);
        }
    }
}
