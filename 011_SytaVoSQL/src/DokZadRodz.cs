/*
 * Saves and lists supplier order kinds. The save carries the numbering fields, an account,
 * wdrdok_id, a prefix and a sort order, and returns the kind's id to the caller.
 */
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
        public static void pDokZadRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rodzaj_id,
            bool aktywny, string nazwa, string maska, short numer_dl, string numer_zn, string konto, long wdrdok_id,
            string prefiks, short sort, ref short blad, ref string info)
        {
            // rodzaj_id is the only parameter wrapped in Procedura.WeWy, so it is the only one
            // read back below.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokZadRodz", ref blad, ref info,
                Procedura.WeWy("@rodzaj_id", rodzaj_id), "@aktywny", aktywny, "@nazwa", nazwa, "@maska", maska,
                "@numer_dl", numer_dl, "@numer_zn", numer_zn, "@konto", konto, "@wdrdok_id", wdrdok_id, "@prefiks", prefiks,
                "@sort", sort))
            {
                // This overwrites the caller's id once the procedure has run.
                rodzaj_id = Convert.ToInt64(cmd.Parameters["@rodzaj_id"].Value);
            }
        }

        public static DataTable pDokZadRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {
            // This list passes on the caller's transaction rather than null.
            return Procedura.Lista(connection, transakcja, "pDokZadRodz_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
