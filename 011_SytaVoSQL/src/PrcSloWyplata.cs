using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of PrcSloWyplata that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class PrcSloWyplata
    {
        public static void pPrcSloWyplata_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long wyplata_id, string symbol, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pPrcSloWyplata_del", ref blad, ref info,
                "@wyplata_id", wyplata_id, "@symbol", symbol, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pPrcSloWyplata_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long wyplata_id)
        {
            return Procedura.Lista(connection, transakcja, "pPrcSloWyplata_lst", "@wyplata_id", wyplata_id);
        }
    }
}
