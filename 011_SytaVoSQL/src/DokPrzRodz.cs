using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokPrzRodz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokPrzRodz
    {
        public static void pDokPrzRodz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long rodzaj_id, bool aktywny, string nazwa, string maska, short er_dl, string er_znak, short sort,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokPrzRodz", ref blad, ref info,
                Procedura.WeWy("@rodzaj_id", rodzaj_id), "@aktywny", aktywny, "@nazwa", nazwa, "@maska", maska,
                "@er_dl", er_dl, "@er_znak", er_znak, "@sort", sort))
            {
                rodzaj_id = Convert.ToInt64(cmd.Parameters["@rodzaj_id"].Value);
            }
        }

        public static void pDokPrzRodz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id, string nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDokPrzRodz_del", ref blad, ref info, "@rodzaj_id", rodzaj_id,
                "@nazwa", nazwa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pDokPrzRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pDokPrzRodz_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
