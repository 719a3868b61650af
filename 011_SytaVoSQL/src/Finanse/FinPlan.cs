/*
 * Wraps the chart-level stored procedures in static calls. Each call hands Procedura a procedure
 * name followed by alternating parameter names and values. Reads go through Procedura.Lista with
 * no transaction and return its table. Changes go through Procedura.Wykonaj, which fills blad and
 * info by ref and returns the command it ran. Where an id or text must come back, the value is
 * wrapped with Procedura.WeWy and read from the command's parameters before the command is
 * disposed; otherwise the command is disposed at once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinPlan that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinPlan
    {
        public static DataTable pFinPlanCombo(RalberiaSQLConnection connection, object okres_id)
        {
            return Procedura.Lista(connection, null, "pFinPlanCombo", "@okres_id", okres_id);
        }

        public static void pFinPlanCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long plan_id_get, ref long plan_id_put, string usr_ins, ref short blad, ref string info)
        {
            // The caller's plan_id_put goes in through WeWy and is then overwritten from the same
            // parameter, so the ref argument ends up holding whatever value the procedure left
            // there.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlanCopy", ref blad, ref info,
                "@plan_id_get", plan_id_get, Procedura.WeWy("@plan_id_put", plan_id_put), "@usr_ins", usr_ins))
            {
                // Convert.ToInt64 throws InvalidCastException if the parameter comes back as a
                // database null. If Wykonaj itself throws, plan_id_put keeps the caller's value.
                plan_id_put = Convert.ToInt64(cmd.Parameters["@plan_id_put"].Value);
            }
        }

        public static void pFinPlanXmlExport(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long plan_id, ref string xml_data, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlanXmlExport", ref blad,
                ref info, "@plan_id", plan_id, Procedura.WeWy("@xml_data", xml_data)))
            {
                // Convert.ToString turns a database null into an empty string, so xml_data comes
                // back as an empty string rather than null in that case.
                xml_data = Convert.ToString(cmd.Parameters["@xml_data"].Value);
            }
        }

        public static void pFinPlanXmlImport(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string xml_data, long usr_id, ref long plan_id, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlanXmlImport", ref blad,
                ref info, "@xml_data", xml_data, "@usr_id", usr_id, Procedura.WeWy("@plan_id", plan_id)))
            {
                plan_id = Convert.ToInt64(cmd.Parameters["@plan_id"].Value);
            }
        }

        public static void pFinPlan_del(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            long plan_id, string nazwa, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            // Nothing is read back, so the command returned by Wykonaj is disposed straight away;
            // the status still reaches the caller through blad and info.
            Procedura.Wykonaj(connection, transakcja, "pFinPlan_del", ref blad, ref info, "@tryb", tryb,
                "@plan_id", plan_id, "@nazwa", nazwa, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinPlan_lst(RalberiaSQLConnection connection, long plan_id)
        {
            return Procedura.Lista(connection, null, "pFinPlan_lst", "@plan_id", plan_id);
        }

        public static void pFinSkor_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long skor_id, long plan_id, string nazwa, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinSkor_del", ref blad, ref info, "@tryb", tryb,
                "@skor_id", skor_id, "@plan_id", plan_id, "@nazwa", nazwa, "@usr_id", usr_id,
                "@usr_ins", usr_ins).Dispose();
        }
    }
}
