using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The saving of a finance document type (its editor), which FinDokTyp does not hold: adds with
    /// findoktyp_id 0 (the new id comes back) or saves the given type.
    /// </summary>
    public static class FinDokTypZapis
    {
        public static void pFinDokTyp(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long findoktyp_id,
            string nazwa, string maska, short numer_dl, string numer_zn, bool aktywny, short sort, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDokTyp", ref blad, ref info,
                Procedura.WeWy("@findoktyp_id", findoktyp_id), "@nazwa", nazwa, "@maska", maska, "@numer_dl", numer_dl,
                "@numer_zn", numer_zn, "@aktywny", aktywny, "@sort", sort, "@usr_id", usr_id, "@usr_ins", usr_ins))
            {
                object id = cmd.Parameters["@findoktyp_id"].Value;
                if (id != null && id != System.DBNull.Value) findoktyp_id = System.Convert.ToInt64(id);
            }
        }
    }
}
