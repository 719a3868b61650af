/*
 * Saves a chart through pFinPlan, sending its id through Procedura.WeWy, then copies the value the
 * procedure leaves in @plan_id back into the caller's ref plan_id.
 */
using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Adds or changes a chart of accounts (pFinPlan); the status comes back in blad and info.</summary>
    public class FinPlanEdit
    {
        public static void pFinPlan(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long plan_id, string nazwa,
            long okres_id_od, long okres_id_do, bool podstawowy, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlan", ref blad, ref info,
                Procedura.WeWy("@plan_id", plan_id), "@nazwa", nazwa, "@okres_id_od", okres_id_od, "@okres_id_do", okres_id_do,
                "@podstawowy", podstawowy, "@usr_ins", usr_ins))
            {
                // The id is read before the using block disposes the command; a database null here
                // makes Convert.ToInt64 throw.
                plan_id = Convert.ToInt64(cmd.Parameters["@plan_id"].Value);
            }
        }
    }
}
