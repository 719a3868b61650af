/*
 * Saves one posting type of sales documents and lists such types. The save sends its account,
 * podrycz_id, the czy_towar, czy_usluga and czy_stw flags and the user name, and returns the
 * type's id through the ref parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokSprTypKsi that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokSprTypKsi
    {
        public static void pDokSprTypKsi(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long typ_ksi_id, string nazwa, bool aktywny, short sort, string konto, long podrycz_id,
            bool czy_towar, bool czy_usluga, bool czy_stw, string usr_ins, ref short blad, ref string info)
        {
            // typ_ksi_id is the only parameter wrapped in Procedura.WeWy, so it is the only one
            // read back.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokSprTypKsi", ref blad, ref info,
                Procedura.WeWy("@typ_ksi_id", typ_ksi_id), "@nazwa", nazwa, "@aktywny", aktywny,
                "@sort", sort, "@konto", konto, "@podrycz_id", podrycz_id, "@czy_towar", czy_towar,
                "@czy_usluga", czy_usluga, "@czy_stw", czy_stw, "@usr_ins", usr_ins))
            {
                // The ref argument is replaced by the value the procedure left in @typ_ksi_id,
                // before the using block disposes the command.
                typ_ksi_id = Convert.ToInt64(cmd.Parameters["@typ_ksi_id"].Value);
            }
        }

        public static DataTable pDokSprTypKsi_lst(RalberiaSQLConnection connection, long typ_ksi_id)
        {
            // Unlike the save, this call passes a null transaction.
            return Procedura.Lista(connection, null, "pDokSprTypKsi_lst", "@typ_ksi_id", typ_ksi_id);
        }
    }
}
