using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinRapPozDef that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinRapPozDef
    {
        public static void pFinRapPozDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finrap_def_id, string konto, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRapPozDef_del", ref blad, ref info,
                "@finrap_def_id", finrap_def_id, "@konto", konto, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinRapPozDef_lst(RalberiaSQLConnection connection, long finrap_poz_id, object finrap_def_id)
        {
            return Procedura.Lista(connection, null, "pFinRapPozDef_lst", "@finrap_poz_id", finrap_poz_id, "@finrap_def_id", finrap_def_id);
        }
    }
}
