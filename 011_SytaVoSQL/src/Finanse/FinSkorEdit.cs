/*
 * Saves an index of a chart through pFinSkor, then copies the id the procedure leaves in @skor_id
 * back into the caller's ref skor_id.
 */
using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Adds or changes an account index of a chart (pFinSkor); the status comes back in blad and info.</summary>
    public class FinSkorEdit
    {
        public static void pFinSkor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long skor_id, long plan_id,
            string symbol, string nazwa, string format, bool czy_sql, string sqlexe, bool czy_archiwum, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinSkor", ref blad, ref info,
                Procedura.WeWy("@skor_id", skor_id), "@plan_id", plan_id, "@symbol", symbol, "@nazwa", nazwa, "@format", format,
                "@czy_sql", czy_sql, "@sqlexe", sqlexe, "@czy_archiwum", czy_archiwum, "@usr_ins", usr_ins))
            {
                // The id is read before the using block disposes the command; a database null
                // would make Convert.ToInt64 throw.
                skor_id = Convert.ToInt64(cmd.Parameters["@skor_id"].Value);
            }
        }
    }
}
