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
            long attrib_id, long attrib_pos, string p5, decimal p6, DateTime today, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pTowarAtrybut", ref blad, ref info, "@towar_id", towar_id,
                "@attrib_id", attrib_id, "@attrib_pos", attrib_pos, "@p5", p5, "@p6", p6, "@today", today).Dispose();
        }

        public static void pTowarAtrybut_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id, long attr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pTowarAtrybut_del", ref blad, ref info, "@towar_id", towar_id,
                "@attr_id", attr_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
