using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of CRM_typ that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class CRM_typ
    {
        public static void pKontrahentCRMTyp_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long typ_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentCRMTyp_del", ref blad, ref info,
                "@typ_id", typ_id).Dispose();
        }

        public static DataTable pKontrahentCRMTyp_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long typ_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentCRMTyp_lst", "@typ_id", typ_id);
        }
    }
}
