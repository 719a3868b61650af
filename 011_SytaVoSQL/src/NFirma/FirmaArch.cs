/*
 * Wraps the archived versions of the company's data. pFirmaArch saves one version valid from
 * data_od to data_do and copies @firma_id back into the caller's variable, pFirmaArch_lst lists
 * versions as a DataTable, and Dell deletes one. pFirmaArch reports its status in blad and info,
 * but Dell runs its procedure through Procedura.Utworz and ExecuteScalar, so it gives no status
 * back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.NFirma
{
    /// <summary>
    /// The stored procedures of FirmaArch that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FirmaArch
    {
        /// <summary>
        /// firma_id is in and out. data_urodz is DateTime?, so a missing birth date can be passed
        /// as null. dokument_typ is typed object, and logo is a byte array.
        /// </summary>
        public static void pFirmaArch(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long firma_id,
            bool czy_osfiz, bool czy_zpchr, string symbol,
            string nazwa, string nazwisko, string imie, DateTime? data_urodz,
            string kraj, string wojewodztwo, string powiat, string gmina,
            string ulica, string nrdom, string nrlokal, string miejscowosc,
            string kodpoczt, string poczta, string nip, string pesel,
            string regon, string ekd, string krs, object dokument_typ, string dokument,
            string konbanzus, string konbanvat, string konbanpit,
            string konbancit, long uskarbowy_id, string info1, string info2, string info3,
            string konto, byte[] logo, DateTime data_od, DateTime data_do, ref short blad,
            ref string info)
        {
            // Each name is followed by its own value, so adding or moving a field means keeping
            // that pairing and the procedure's parameter name.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFirmaArch", ref blad, ref info,
                Procedura.WeWy("@firma_id", firma_id), "@czy_osfiz", czy_osfiz,
                "@czy_zpchr", czy_zpchr, "@symbol", symbol,
                "@nazwa", nazwa, "@nazwisko", nazwisko,
                "@imie", imie, "@data_urodz", data_urodz,
                "@kraj", kraj, "@wojewodztwo", wojewodztwo,
                "@powiat", powiat, "@gmina", gmina,
                "@ulica", ulica, "@nrdom", nrdom,
                "@nrlokal", nrlokal, "@miejscowosc", miejscowosc,
                "@kodpoczt", kodpoczt, "@poczta", poczta,
                "@nip", nip, "@pesel", pesel,
                "@regon", regon, "@ekd", ekd,
                "@krs", krs, "@dokument_typ", dokument_typ, "@dokument", dokument,
                "@konbanzus", konbanzus, "@konbanvat", konbanvat,
                "@konbanpit", konbanpit, "@konbancit", konbancit,
                "@uskarbowy_id", uskarbowy_id, "@info1", info1, "@info2", info2,
                "@info3", info3, "@konto", konto, "@logo", logo,
                "@data_od", data_od, "@data_do", data_do))
            {
                // Replaces the caller's firma_id with the id read back from the in and out
                // parameter.
                firma_id = Convert.ToInt64(cmd.Parameters["@firma_id"].Value);
            }
        }

        /// <summary>
        /// Returns the archived versions for firma_id as a DataTable.
        /// </summary>
        public static DataTable pFirmaArch_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long firma_id)
        {
            return Procedura.Lista(connection, transakcja, "pFirmaArch_lst", "@firma_id", firma_id);
        }

        /// <summary>Deletes an archived version of the company's data.</summary>
        public static void Dell(RalberiaSQLConnection connection, SqlTransaction transakcja, long firma_id)
        {
            // Procedura.Utworz builds the command without blad and info, so the caller learns
            // nothing about the outcome from this method.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFirmaArch_del", "@firma_id", firma_id))
            {
                // The scalar result of the delete is discarded, and the command is disposed when
                // the using block ends.
                connection.ExecuteScalar(cmd);
            }
        }

    }
}
