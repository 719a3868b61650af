using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.NFirma
{
    /// <summary>
    /// The stored procedures of FirmaBank that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FirmaBank
    {
        public static void pFirmaBank_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long p2,
            string p3, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFirmaBank_del", ref blad, ref info, "@p2", p2, "@p3", p3,
                "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFirmaBank_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long firmabank_id)
        {
            return Procedura.Lista(connection, transakcja, "pFirmaBank_lst", "@firmabank_id", firmabank_id);
        }
    }
}
