using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokZadRodz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokZadRodz
    {
        public static void pDokZadRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long out_id,
            bool aktywny, string nazwa, string maska, short er_dl, string er_znak, string konto, long wdrdokid,
            string prefiks, short sort, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokZadRodz", ref blad, ref info,
                Procedura.WeWy("@out_id", out_id), "@aktywny", aktywny, "@nazwa", nazwa, "@maska", maska,
                "@er_dl", er_dl, "@er_znak", er_znak, "@konto", konto, "@wdrdokid", wdrdokid, "@prefiks", prefiks,
                "@sort", sort))
            {
                out_id = Convert.ToInt64(cmd.Parameters["@out_id"].Value);
            }
        }

        public static DataTable pDokZadRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pDokZadRodz_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
