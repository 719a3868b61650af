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
            long fin_plan_id, ref long plan_id_nowy, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlanCopy", ref blad, ref info,
                "@fin_plan_id", fin_plan_id, Procedura.WeWy("@plan_id_nowy", plan_id_nowy), "@usr_ins", usr_ins))
            {
                plan_id_nowy = Convert.ToInt64(cmd.Parameters["@plan_id_nowy"].Value);
            }
        }

        public static void pFinPlanXmlExport(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long fin_plan_id, ref string xml_data, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlanXmlExport", ref blad,
                ref info, "@fin_plan_id", fin_plan_id, Procedura.WeWy("@xml_data", xml_data)))
            {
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
            long fin_plan_id, string fin_nazwa, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinPlan_del", ref blad, ref info, "@tryb", tryb,
                "@fin_plan_id", fin_plan_id, "@fin_nazwa", fin_nazwa, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinPlan_lst(RalberiaSQLConnection connection, long plan_id)
        {
            return Procedura.Lista(connection, null, "pFinPlan_lst", "@plan_id", plan_id);
        }

        public static void pFinSkor_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short io_confirm, long lst_skor_id, long lst_plan_id, string lst_nazwa, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinSkor_del", ref blad, ref info, "@io_confirm", io_confirm,
                "@lst_skor_id", lst_skor_id, "@lst_plan_id", lst_plan_id, "@lst_nazwa", lst_nazwa, "@usr_id", usr_id,
                "@usr_ins", usr_ins).Dispose();
        }
    }
}
