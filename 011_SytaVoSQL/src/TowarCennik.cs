/*
 * Reads and writes price-list lines through stored procedures on the caller's connection and
 * transaction. pTowarCennikPoz sends a line's settings and reads its id back, while the two lists
 * come back as DataTables from Procedura.Lista. Typ_zaokr pairs the short codes 0 to 2 with names
 * for a choice list; these are the same kind of short value that pTowarCennikPoz passes as
 * @zaokr_typ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarCennik that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarCennik
    {
        /// <summary>
        /// Both dates are nullable and are passed on as given; usr_id and usr_ins are both sent.
        /// </summary>
        public static void pTowarCennikPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long cennik_poz_id,
            long cennik_id, long rodzaj_id, string nazwa, decimal marza, decimal zaokr, short zaokr_typ,
            bool czy_brutto, bool czy_detal, bool czy_aktywny, DateTime? data_od, DateTime? data_do,
            long usr_id, string usr_ins, ref short blad, ref string info)
        {
            // @cennik_poz_id goes in through Procedura.WeWy, and the status of the call comes back
            // in blad and info.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pTowarCennikPoz", ref blad, ref info,
                Procedura.WeWy("@cennik_poz_id", cennik_poz_id), "@cennik_id", cennik_id, "@rodzaj_id", rodzaj_id, "@nazwa", nazwa,
                "@marza", marza, "@zaokr", zaokr, "@zaokr_typ", zaokr_typ, "@czy_brutto", czy_brutto,
                "@czy_detal", czy_detal, "@czy_aktywny", czy_aktywny, "@data_od", data_od,
                "@data_do", data_do, "@usr_id", usr_id, "@usr_ins", usr_ins))
            {
                // Read inside the using block, before the command is disposed; a DBNull here makes
                // Convert.ToInt64 throw, leaving the caller's id unchanged.
                cennik_poz_id = Convert.ToInt64(cmd.Parameters["@cennik_poz_id"].Value);
            }
        }

        public static DataTable pTowarCennik_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long cennik_id, long cennik_poz_id)
        {
            // Takes the price-list id and the line id together, where rTowarCennik below takes a
            // DDane instead.
            return Procedura.Lista(connection, transakcja, "pTowarCennik_lst_poz", "@cennik_id", cennik_id,
                "@cennik_poz_id", cennik_poz_id);
        }

        /// <summary>
        /// Returns a list only; no blad or info is passed, so this read reports nothing through
        /// them.
        /// </summary>
        public static DataTable rTowarCennik(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dtowar)
        {
            return Procedura.Lista(connection, transakcja, "rTowarCennik", "@dtowar", dtowar);
        }

        /// <summary>Ways of rounding a price of a price list (zaokr_typ), as key and name for a list.</summary>
        public static readonly List<KeyValuePair<short, string>> Typ_zaokr = new List<KeyValuePair<short, string>>()
        {
            new KeyValuePair<short, string>(0, "matematycznie"),
            new KeyValuePair<short, string>(1, "w górę"),
            new KeyValuePair<short, string>(2, "w dół"),
        };

    }
}
