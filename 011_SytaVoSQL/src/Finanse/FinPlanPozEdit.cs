using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// Adds or changes an account of a chart (pFinPlanPoz), under its parent account, or as an
    /// analytic account of it; the status comes back in blad and info.
    /// </summary>
    public class FinPlanPozEdit
    {
        public static void pFinPlanPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long plan_poz_id,
            long? plan_poz_id_tmp, long? plan_poz_id_nad, long plan_id, bool czy_analityka_add, string symbol, string nazwa,
            bool czy_analityka, bool czy_rozrach, bool czy_waluta, bool czy_pozabilans, bool czy_wynikowe, bool aktywny,
            string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinPlanPoz", ref blad, ref info,
                Procedura.WeWy("@plan_poz_id", plan_poz_id), "@plan_poz_id_tmp", plan_poz_id_tmp,
                "@plan_poz_id_nad", plan_poz_id_nad, "@plan_id", plan_id, "@czy_analityka_add", czy_analityka_add,
                "@symbol", symbol, "@nazwa", nazwa, "@czy_analityka", czy_analityka, "@czy_rozrach", czy_rozrach, "@czy_waluta", czy_waluta,
                "@czy_pozabilans", czy_pozabilans, "@czy_wynikowe", czy_wynikowe, "@aktywny", aktywny, "@usr_ins", usr_ins))
            {
                plan_poz_id = Convert.ToInt64(cmd.Parameters["@plan_poz_id"].Value);
            }
        }
    }
}
