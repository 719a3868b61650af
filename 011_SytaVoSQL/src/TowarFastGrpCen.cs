/*
 * Saves and lists the prices of a quick-sale group on the caller's connection and transaction. The
 * save reads its row id back, and the list comes back as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarFastGrpCen that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarFastGrpCen
    {
        /// <summary>
        /// The period okres_od to okres_do is given as dates and the hours godz_od to godz_do as
        /// TimeSpan values; all are sent as given. czy_rabat with rabat, and zaokr with zaokr_typ,
        /// are sent side by side.
        /// </summary>
        public static void pTowarFastGrpCen(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long fast_grp_cen_id, long fast_grp_id, bool czy_aktywny, bool czy_prime, DateTime okres_od,
            DateTime okres_do, TimeSpan godz_od, TimeSpan godz_do, short rodzaj_dnia, decimal cena, bool czy_rabat,
            decimal rabat, decimal zaokr, short zaokr_typ, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pTowarFastGrpCen", ref blad, ref info,
                Procedura.WeWy("@fast_grp_cen_id", fast_grp_cen_id), "@fast_grp_id", fast_grp_id,
                "@czy_aktywny", czy_aktywny, "@czy_prime", czy_prime, "@okres_od", okres_od, "@okres_do", okres_do,
                "@godz_od", godz_od, "@godz_do", godz_do, "@rodzaj_dnia", rodzaj_dnia, "@cena", cena,
                "@czy_rabat", czy_rabat, "@rabat", rabat, "@zaokr", zaokr, "@zaokr_typ", zaokr_typ, "@usr_ins", usr_ins))
            {
                // Read inside the using block, before the command is disposed; the procedure's
                // value for @fast_grp_cen_id replaces the caller's variable.
                fast_grp_cen_id = Convert.ToInt64(cmd.Parameters["@fast_grp_cen_id"].Value);
            }
        }

        public static DataTable pTowarFastGrpCen_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long fast_grp_cen_id, long fast_grp_id)
        {
            // Sends both the row id and its group id in one call.
            return Procedura.Lista(connection, transakcja, "pTowarFastGrpCen_lst",
                "@fast_grp_cen_id", fast_grp_cen_id, "@fast_grp_id", fast_grp_id);
        }
    }
}
