/*
 * Holds the rights the program checks by name as enum values, and reads a user's rights from a
 * reader by column position.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SytaVo.SQL.User
{
    /// <summary>
    /// One right of a user, read by Usr.ReloadPrawa from dbo.UsrPrawo joined to dbo.UsrPrawoDef.
    /// </summary>
    public class UsrPrawa
    {
        /// <summary>
        /// Rights that the program asks for by name; the number is the prawo_id of dbo.UsrPrawoDef.
        /// </summary>
        public enum Uprawnienie : long
        {
            /// <summary>
            /// Only the first member is numbered; each following member is one higher, so
            /// AdministracjaAktualizacjaRun is 2 and ZamowienieOdbiorcowZatwierdz is 30. Inserting
            /// or reordering members shifts every later number away from its prawo_id.
            /// </summary>
            AdministracjaAktualizacjaInfo = 1,
            AdministracjaAktualizacjaRun,
            DeklaracjaVATPodpis,
            DeklaracjaVATTrybRzeczywisty,
            DeklaracjaVATWysyłka,
            DokKSeFSendAwaria,
            DokKSeFSendOffline,
            DokKSeFSendOffline24,
            DokKSeFSendOnline,
            DokKSeFSprzedazImp,
            DokKSeFZakupImp,
            FinanseImportDekretowDokBan,
            FinanseImportDekretowDokKas,
            FinanseImportDekretowDokMag,
            FinanseImportDekretowEwdSpr,
            FinanseImportDekretowEwdZak,
            FinanseImportDekretowInnne,
            FinanseImportDekretowListaPlac,
            FinanseImportDekretowMtwOperacja,
            FinanseImportDekretowRMK,
            FinanseOdtwierdz,
            FinanseZatwierdz,
            JednolityPlikKontrolnyGenerowanie,
            JednolityPlikKontrolnyTrybRzeczywisty,
            JednolityPlikKontrolnyWysyłka,
            KontrahenciEDIFolder,
            SprzedazZatwierdz,
            TerminalMenuGlowne,
            ZamowienieOdbiorcowOdtwierdz,
            ZamowienieOdbiorcowZatwierdz,
        }

        public long Prawo_id_nad { get; private set; }
        public long Prawo_id { get; private set; }
        public string Nazwa { get; private set; }
        public bool Czy_prawo { get; private set; }
        public string Menu { get; private set; }

        public static List<UsrPrawa> Parse(IDataReader reader)
        {
            List<UsrPrawa> ls = new List<UsrPrawa>();
            while (reader.Read())
            {
                UsrPrawa p = new UsrPrawa();
                // Columns are read by position: 0 is the parent right, 1 the right id, 2 the name,
                // 3 the granted flag and 4 the menu, so the query must return them in that order.
                p.Prawo_id_nad = reader.IsDBNull(0) ? 0 : Convert.ToInt64(reader[0]);
                // Unlike the other columns, prawo_id has no NULL check, and Convert.ToInt64 throws
                // InvalidCastException on DBNull.
                p.Prawo_id = Convert.ToInt64(reader[1]);
                p.Nazwa = reader.IsDBNull(2) ? "" : reader.GetString(2);
                // A NULL flag counts as not granted.
                p.Czy_prawo = !reader.IsDBNull(3) && Convert.ToBoolean(reader[3]);
                p.Menu = reader.IsDBNull(4) ? "" : reader.GetString(4);
                ls.Add(p);
            }
            return ls;
        }
    }
}
