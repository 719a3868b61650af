using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Sets the JPK_KR_PD markers and the index of the given accounts of a chart (pFinPlanPozZn); the status comes back in blad and info.</summary>
    public class FinPlanPozZn
    {
        public static void pFinPlanPozZn(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id, DDane dPlanPoz, long skor_id,
            long kr_pd_typ_poz1_id, long kr_pd_typ_poz2_id, long kr_pd_typ_poz3_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinPlanPozZn", ref blad, ref info, "@plan_id", plan_id, "@dPlanPoz", dPlanPoz, "@skor_id", skor_id,
                "@kr_pd_typ_poz1_id", kr_pd_typ_poz1_id, "@kr_pd_typ_poz2_id", kr_pd_typ_poz2_id, "@kr_pd_typ_poz3_id", kr_pd_typ_poz3_id,
                "@usr_ins", usr_ins).Dispose();
        }
    }
}
