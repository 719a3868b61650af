/*
 * Copies posting definitions between objects and plans. One procedure copies the definitions given
 * in a DDane set from a source object, plan and variable, and another copies a whole plan into a
 * target plan. Two list procedures return tables for a copy source and for one plan.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinDekretDef that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinDekretDef
    {
        /// <summary>
        /// Only the source ids, the dekrety set and the user name are sent. No id comes back, so
        /// the outcome is known only from blad and info.
        /// </summary>
        public static void pFinDekretDefCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long obiekt_id_zrodlo, long plan_id_zrodlo, long zmienna_id_zrodlo, DDane dekrety, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDekretDefCopy", ref blad, ref info,
                "@obiekt_id_zrodlo", obiekt_id_zrodlo, "@plan_id_zrodlo", plan_id_zrodlo,
                "@zmienna_id_zrodlo", zmienna_id_zrodlo, "@dekrety", dekrety, "@usr_ins", usr_ins).Dispose();
        }

        public static void pFinDekretDefCopyPlan(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long plan_id_cel, long plan_id_zrodlo, string usr_ins, ref short blad, ref string info)
        {
            // Each argument is bound to the parameter of the same name. Swapping the two plan ids
            // at the call site would therefore swap them in the procedure as well.
            Procedura.Wykonaj(connection, transakcja, "pFinDekretDefCopyPlan", ref blad, ref info,
                "@plan_id_cel", plan_id_cel, "@plan_id_zrodlo", plan_id_zrodlo, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinDekretDefCopy_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long obiekt_id_zrodlo, long plan_id_zrodlo)
        {
            // Takes the caller's transaction, so the rows can reflect copies made earlier in that
            // transaction.
            return Procedura.Lista(connection, transakcja, "pFinDekretDefCopy_lst",
                "@obiekt_id_zrodlo", obiekt_id_zrodlo, "@plan_id_zrodlo", plan_id_zrodlo);
        }

        public static DataTable rFinDekretDefCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long plan_id)
        {
            return Procedura.Lista(connection, transakcja, "rFinDekretDefCopy", "@plan_id", plan_id);
        }
    }
}
