using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of FinPlanPozRing that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinPlanPozRing
    {
        public static void pFinPlanPozRing(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long ring_id, long plan_id, long plan_poz_id, short krgkos, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlanPozRing", ref blad, ref info,
                Procedura.WeWy("@ring_id", ring_id), "@plan_id", plan_id,
                "@plan_poz_id", plan_poz_id, "@krgkos", krgkos))
            {
                ring_id = Convert.ToInt64(cmd.Parameters["@ring_id"].Value);
            }
        }

        public static DataTable pFinPlanPozRing_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long ring_id, long plan_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinPlanPozRing_lst",
                "@ring_id", ring_id, "@plan_id", plan_id);
        }
    }
}
