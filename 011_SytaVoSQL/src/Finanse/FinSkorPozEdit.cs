/*
 * Saves an entry of an index through pFinSkorPoz. The entry's id goes in through Procedura.WeWy,
 * and the value the procedure leaves there replaces the caller's skor_poz_id.
 */
using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Adds or changes an entry of an account index (pFinSkorPoz); the status comes back in blad and info.</summary>
    public class FinSkorPozEdit
    {
        public static void pFinSkorPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long skor_poz_id, long skor_id,
            long plan_id, string symbol, string nazwa, string opis, bool czy_aktywny, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinSkorPoz", ref blad, ref info,
                Procedura.WeWy("@skor_poz_id", skor_poz_id), "@skor_id", skor_id, "@plan_id", plan_id, "@symbol", symbol,
                "@nazwa", nazwa, "@opis", opis, "@czy_aktywny", czy_aktywny, "@usr_ins", usr_ins))
            {
                // The id is read before the command is disposed. If the procedure returns a
                // database null, Convert.ToInt64 throws and skor_poz_id keeps its old value.
                skor_poz_id = Convert.ToInt64(cmd.Parameters["@skor_poz_id"].Value);
            }
        }
    }
}
