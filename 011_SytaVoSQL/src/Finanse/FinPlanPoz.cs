/*
 * Wraps the procedures for the accounts of a chart. A delete runs through Procedura.Wykonaj and
 * reports its status in blad and info. A single-table list runs through Procedura.Lista without a
 * transaction. A multi-table read runs through Procedura.Zestaw inside the caller's transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinPlanPoz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinPlanPoz
    {
        public static void pFinPlanPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long plan_poz_id, string konto, long usr_id, string usr_ins, ref short blad,
            ref string info)
        {
            // Only the status matters here, so the command returned by Wykonaj is disposed at
            // once.
            Procedura.Wykonaj(connection, transakcja, "pFinPlanPoz_del", ref blad, ref info, "@tryb", tryb,
                "@plan_poz_id", plan_poz_id, "@konto", konto, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinPlanPoz_lst(RalberiaSQLConnection connection, long plan_id, long plan_poz_id)
        {
            return Procedura.Lista(connection, null, "pFinPlanPoz_lst", "@plan_id", plan_id,
                "@plan_poz_id", plan_poz_id);
        }

        public static DataSet pFinPlanPoz_lst_konto(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long plan_id, long plan_poz_id, long konto_id)
        {
            // Unlike pFinPlanPoz_lst, this read takes the caller's transaction and returns a
            // DataSet, which can hold more than one table.
            return Procedura.Zestaw(connection, transakcja, "pFinPlanPoz_lst_konto", "@plan_id", plan_id,
                "@plan_poz_id", plan_poz_id, "@konto_id", konto_id);
        }
    }
}
