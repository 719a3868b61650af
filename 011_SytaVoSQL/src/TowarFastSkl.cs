using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarFastSkl that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarFastSkl
    {
        public static void pTowarFastSkl_edit(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id, string nazwa, decimal ilosc, decimal cena, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pTowarFastSkl_edit", ref blad, ref info,
                "@towar_id", towar_id, "@nazwa", nazwa, "@ilosc", ilosc, "@cena", cena).Dispose();
        }

        public static DataTable pTowarFastSkl_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id)
        {
            return Procedura.Lista(connection, transakcja, "pTowarFastSkl_lst", "@towar_id", towar_id);
        }
    }
}
