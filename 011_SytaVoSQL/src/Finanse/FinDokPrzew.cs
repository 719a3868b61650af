using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Generates the currency revaluation document of a chart in a folder as at a date (pFinDokPrzew); the status comes back in blad and info.</summary>
    public class FinDokPrzew
    {
        public static void pFinDokPrzew(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long findok_id, long plan_id, long folder_id,
            DateTime data, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDokPrzew", ref blad, ref info,
                Procedura.WeWy("@findok_id", findok_id), "@plan_id", plan_id, "@folder_id", folder_id, "@data", data, "@usr_ins", usr_ins))
            {
                findok_id = Convert.ToInt64(cmd.Parameters["@findok_id"].Value);
            }
        }
    }
}
