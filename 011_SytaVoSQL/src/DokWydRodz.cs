/*
 * Calls the save, delete and list procedures for issue document kinds through Procedura, passing
 * the caller's transaction on to all three. The save returns the kind's id in the caller's
 * variable, and the other two give only status or rows.
 */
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
        /// <summary>
        /// maska, numer_dl and numer_zn are sent unchanged. Only rodzaj_id is written back.
        /// </summary>
        public static void pDokWydRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rodzaj_id,
            bool aktywny, string nazwa, string maska, short numer_dl, string numer_zn, ref short blad, ref string info)
        {
            // The using block keeps the command alive just long enough to read @rodzaj_id from its
            // parameters.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokWydRodz", ref blad, ref info,
                Procedura.WeWy("@rodzaj_id", rodzaj_id), "@aktywny", aktywny, "@nazwa", nazwa, "@maska", maska,
                "@numer_dl", numer_dl, "@numer_zn", numer_zn))
            {
                rodzaj_id = Convert.ToInt64(cmd.Parameters["@rodzaj_id"].Value);
            }
        }

        public static void pDokWydRodz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id, string nazwa, string usr_nazwa, ref short blad, ref string info)
        {
            // The delete sends the kind's name and the user's name along with the id and keeps
            // only blad and info, so its command is disposed at once.
            Procedura.Wykonaj(connection, transakcja, "pDokWydRodz_del", ref blad, ref info, "@rodzaj_id", rodzaj_id,
                "@nazwa", nazwa, "@usr_nazwa", usr_nazwa).Dispose();
        }

        public static DataTable pDokWydRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pDokWydRodz_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
