using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of PrcSloGrupa that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class PrcSloGrupa
    {
        public static void pPrcSloGrupa_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long grupa_id, string symbol, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pPrcSloGrupa_del", ref blad, ref info, "@grupa_id", grupa_id,
                "@symbol", symbol, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pPrcSloGrupa_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long grupa_id)
        {
            return Procedura.Lista(connection, transakcja, "pPrcSloGrupa_lst", "@grupa_id", grupa_id);
        }
    }
}
