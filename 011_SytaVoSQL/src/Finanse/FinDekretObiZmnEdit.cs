using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Adds or changes a posting variable of a kind of record (pFinDekretObiZmn); the status comes back in blad and info.</summary>
    public class FinDekretObiZmnEdit
    {
        public static void pFinDekretObiZmn(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long zmienna_id, long obiekt_id,
            string nazwa, string funkcja, bool aktywny, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDekretObiZmn", ref blad, ref info,
                Procedura.WeWy("@zmienna_id", zmienna_id), "@obiekt_id", obiekt_id, "@nazwa", nazwa, "@funkcja", funkcja,
                "@aktywny", aktywny, "@usr_ins", usr_ins))
            {
                zmienna_id = Convert.ToInt64(cmd.Parameters["@zmienna_id"].Value);
            }
        }
    }
}
