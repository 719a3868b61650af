/*
 * Fills caller-supplied DataSets for two warehouse printouts. Each method builds the command with
 * Procedura.Utworz, passes it with the set to Procedura.Wypelnij, and disposes the command when
 * done. Nothing is returned: the results exist only in dataset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokMag that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokMag
    {
        /// <summary>
        /// Every filter is typed object, so callers can pass DBNull.Value, an id or a list string
        /// without overloads; each value reaches its parameter unchanged.
        /// </summary>
        public static void rDokMagPoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            object dokmag_id, object rodzaj_ids, object magazyn_ids, object wycena_id, object kontrahent_id,
            object okres_od, object okres_do, object towar_id, object towar_rodzaj_id, object opis_n,
            object zmiana_id, object czy_szczegolowy, DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rDokMagPoz_lst",
                "@dokmag_id", dokmag_id, "@rodzaj_ids", rodzaj_ids, "@magazyn_ids", magazyn_ids,
                "@wycena_id", wycena_id, "@kontrahent_id", kontrahent_id, "@okres_od", okres_od,
                "@okres_do", okres_do, "@towar_id", towar_id, "@towar_rodzaj_id", towar_rodzaj_id, "@opis_n", opis_n,
                "@zmiana_id", zmiana_id, "@czy_szczegolowy", czy_szczegolowy))
            {
                // The set is filled while the command is still alive, inside the using.
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }

        /// <summary>
        /// dane is passed as an ordinary parameter value next to wycena_id.
        /// </summary>
        public static void rDokMag_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane,
            object wycena_id, DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rDokMag_lst", "@dane", dane,
                "@wycena_id", wycena_id))
            {
                // Whatever tables dataset already holds stay the caller's to manage; this call
                // only adds the procedure's results to it.
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }
    }
}
