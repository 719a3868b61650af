using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Adds or changes a ledger journal (pFinDziennik); the status comes back in blad and info.</summary>
    public class FinDziennikEdit
    {
        public static void pFinDziennik(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dziennik_id,
            string symbol, string nazwa, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDziennik", ref blad, ref info,
                Procedura.WeWy("@dziennik_id", dziennik_id), "@symbol", symbol, "@nazwa", nazwa, "@usr_ins", usr_ins))
            {
                dziennik_id = Convert.ToInt64(cmd.Parameters["@dziennik_id"].Value);
            }
        }
    }
}
