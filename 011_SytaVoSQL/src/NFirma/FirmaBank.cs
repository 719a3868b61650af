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
        public static void pFirmaBank_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long bank_id,
            string nazwa, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFirmaBank_del", ref blad, ref info, "@bank_id", bank_id, "@nazwa", nazwa,
                "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFirmaBank_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long bank_id)
        {
            return Procedura.Lista(connection, transakcja, "pFirmaBank_lst", "@bank_id", bank_id);
        }
    }
}
