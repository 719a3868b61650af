/*
 * Saves and lists sales document types through two stored procedures called via Procedura. The
 * save sends every flag, the vat_id, the account, the description and the sort order, and returns
 * the type's id in the caller's variable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokSprTyp that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokSprTyp
    {
        public static void pDokSprTyp(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long typ_id,
            long typ_id_tmp, bool czy_podrzedny, bool czy_brutto, bool aktywny, string nazwa, bool czy_kraj, bool czy_ue,
            bool czy_towar, bool czy_usluga, bool czy_stw, bool czy_dokwew, bool czy_inne, long vat_id, string konto,
            string opis, short sort, ref short blad, ref string info)
        {
            // Only typ_id is wrapped in Procedura.WeWy. typ_id_tmp is a plain input that is never
            // read back.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokSprTyp", ref blad, ref info,
                Procedura.WeWy("@typ_id", typ_id), "@typ_id_tmp", typ_id_tmp, "@czy_podrzedny", czy_podrzedny,
                "@czy_brutto", czy_brutto, "@aktywny", aktywny, "@nazwa", nazwa, "@czy_kraj", czy_kraj, "@czy_ue", czy_ue,
                "@czy_towar", czy_towar, "@czy_usluga", czy_usluga, "@czy_stw", czy_stw, "@czy_dokwew", czy_dokwew,
                "@czy_inne", czy_inne, "@vat_id", vat_id, "@konto", konto, "@opis", opis, "@sort", sort))
            {
                // This is read from the command's parameters after execution, so typ_id now holds
                // what the procedure wrote, not what was passed in.
                typ_id = Convert.ToInt64(cmd.Parameters["@typ_id"].Value);
            }
        }

        public static DataTable pDokSprTyp_lst(RalberiaSQLConnection connection, long typ_id)
        {
            // A null transaction is passed here, whatever transaction the caller may hold.
            return Procedura.Lista(connection, null, "pDokSprTyp_lst", "@typ_id", typ_id);
        }
    }
}
