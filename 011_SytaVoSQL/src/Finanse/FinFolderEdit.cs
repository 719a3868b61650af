using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Adds or changes a folder of ledger documents (pFinFolder); the status comes back in blad and info.</summary>
    public class FinFolderEdit
    {
        public static void pFinFolder(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long folder_id,
            string nazwa, int sort, bool aktywny, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinFolder", ref blad, ref info,
                Procedura.WeWy("@folder_id", folder_id), "@nazwa", nazwa, "@sort", sort, "@aktywny", aktywny, "@usr_ins", usr_ins))
            {
                folder_id = Convert.ToInt64(cmd.Parameters["@folder_id"].Value);
            }
        }
    }
}
