/*
 * Saves and lists the kinds of bank documents through two stored procedures. pDokBanRodz sends the
 * kind's flags, symbol, name, accounts and sort order. It then replaces rodzaj_id with the value
 * the procedure leaves in @rodzaj_id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokBankRodz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokBankRodz
    {
        /// <summary>
        /// The czy_ flags set what a document of this kind may refer to. czy_kasa here takes the
        /// place of czy_bank in DokKasRodz.pDokKasRodz.
        /// </summary>
        public static void pDokBanRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rodzaj_id,
            bool aktywny, bool czy_bo, bool czy_kp, bool czy_zaliczka, bool czy_dokspr, bool czy_dokzak,
            bool czy_dokzao, bool czy_dokzad, bool czy_kasa, bool czy_kontrahent, bool czy_pracownik,
            bool czy_kurs_roznica, string symbol, string nazwa, string konto, string konto_get, short sort,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokBanRodz", ref blad, ref info,
                Procedura.WeWy("@rodzaj_id", rodzaj_id), "@aktywny", aktywny, "@czy_bo", czy_bo, "@czy_kp", czy_kp,
                "@czy_zaliczka", czy_zaliczka, "@czy_dokspr", czy_dokspr, "@czy_dokzak", czy_dokzak,
                "@czy_dokzao", czy_dokzao, "@czy_dokzad", czy_dokzad, "@czy_kasa", czy_kasa,
                "@czy_kontrahent", czy_kontrahent, "@czy_pracownik", czy_pracownik,
                "@czy_kurs_roznica", czy_kurs_roznica, "@symbol", symbol, "@nazwa", nazwa, "@konto", konto,
                "@konto_get", konto_get, "@sort", sort))
            {
                // If the procedure leaves @rodzaj_id NULL, Convert.ToInt64 throws
                // InvalidCastException, so a failed save can surface as an exception instead of
                // through blad.
                rodzaj_id = Convert.ToInt64(cmd.Parameters["@rodzaj_id"].Value);
            }
        }

        public static DataTable pDokBanRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {
            // Which kinds come back for a given rodzaj_id, such as 0 for all, is decided by
            // pDokBanRodz_lst.
            return Procedura.Lista(connection, transakcja, "pDokBanRodz_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
