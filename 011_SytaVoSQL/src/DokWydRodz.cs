using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokWydRodz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokWydRodz
    {
        public static void pDokWydRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rodz_id,
            bool aktywny, string nazwa, string maska, short er_dl, string er_znak, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokWydRodz", ref blad, ref info,
                Procedura.WeWy("@rodz_id", rodz_id), "@aktywny", aktywny, "@nazwa", nazwa, "@maska", maska,
                "@er_dl", er_dl, "@er_znak", er_znak))
            {
                rodz_id = Convert.ToInt64(cmd.Parameters["@rodz_id"].Value);
            }
        }

        public static void pDokWydRodz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id, string nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDokWydRodz_del", ref blad, ref info, "@rodzaj_id", rodzaj_id,
                "@nazwa", nazwa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pDokWydRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pDokWydRodz_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
