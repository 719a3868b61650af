/*
 * Saves and lists the positions of an inventory (mtwinw_id). The save sends each _s counterpart
 * next to miejsce_id, osoba_id and ilosc, then copies @mtwinw_poz_id back into the caller's
 * variable. The list returns a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of MtwInwPoz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class MtwInwPoz
    {
        /// <summary>
        /// ilosc and ilosc_s are short. mtwinw_poz_id goes in wrapped by Procedura.WeWy and is
        /// replaced with the value read back after the call.
        /// </summary>
        public static void pMtwInwPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long mtwinw_poz_id,
            long mtwinw_id, long karta_id, string karta, string nazwa, long miejsce_id, long osoba_id, short ilosc,
            long miejsce_id_s, long osoba_id_s, short ilosc_s, bool czy_blokada_ope, string opis, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pMtwInwPoz", ref blad, ref info,
                Procedura.WeWy("@mtwinw_poz_id", mtwinw_poz_id), "@mtwinw_id", mtwinw_id, "@karta_id", karta_id, "@karta", karta,
                "@nazwa", nazwa, "@miejsce_id", miejsce_id, "@osoba_id", osoba_id, "@ilosc", ilosc,
                "@miejsce_id_s", miejsce_id_s, "@osoba_id_s", osoba_id_s, "@ilosc_s", ilosc_s,
                "@czy_blokada_ope", czy_blokada_ope, "@opis", opis, "@usr_ins", usr_ins))
            {
                // The value goes through Convert.ToInt64, which would throw if the parameter held
                // DBNull.
                mtwinw_poz_id = Convert.ToInt64(cmd.Parameters["@mtwinw_poz_id"].Value);
            }
        }

        /// <summary>
        /// Filters the list by the inventory and by one position id.
        /// </summary>
        public static DataTable pMtwInwPoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long mtwinw_id, long mtwinw_poz_id)
        {
            return Procedura.Lista(connection, transakcja, "pMtwInwPoz_lst", "@mtwinw_id", mtwinw_id,
                "@mtwinw_poz_id", mtwinw_poz_id);
        }
    }
}
