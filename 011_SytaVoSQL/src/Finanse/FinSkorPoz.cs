/*
 * Wraps the procedures for the entries of an index. A delete reports its status in blad and info.
 * Two overloads of pFinSkorPoz_lst call the same procedure without a transaction but send
 * different parameter sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinSkorPoz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinSkorPoz
    {
        public static void pFinSkorPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long skor_poz_id, string nazwa, long usr_id, string usr_ins, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinSkorPoz_del", ref blad, ref info,
                "@tryb", tryb, "@skor_poz_id", skor_poz_id, "@nazwa", nazwa, "@usr_id", usr_id,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinSkorPoz_lst(RalberiaSQLConnection connection, string sqlexe)
        {
            // This overload sends only @sqlexe, with none of the id parameters the other overload
            // sends.
            return Procedura.Lista(connection, null, "pFinSkorPoz_lst", "@sqlexe", sqlexe);
        }

        public static DataTable pFinSkorPoz_lst(RalberiaSQLConnection connection, long skor_poz_id, long plan_id,
            long skor_id)
        {
            // This overload selects by the three ids and sends no @sqlexe.
            return Procedura.Lista(connection, null, "pFinSkorPoz_lst", "@skor_poz_id", skor_poz_id,
                "@plan_id", plan_id, "@skor_id", skor_id);
        }
    }
}
