/*
 * Calls the JPK stored procedures by name, one static wrapper per procedure, passing each argument
 * as a named parameter through Procedura. Saves and status changes go through Procedura.Wykonaj,
 * and their status comes back through the ref blad and info pair. Lists come back from
 * Procedura.Lista as a DataTable, and the pJpkGet and rJPK calls come back from Procedura.Zestaw
 * as a DataSet. The wrappers keep no state of their own. The caller supplies the connection and
 * the transaction on every call. Where a procedure returns an id, the id goes in through
 * Procedura.WeWy and is read back from the command after the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of JPK that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class JPK
    {
        public static void pJPK(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long jpk_id,
            string rodzaj, short jpk_vat, short wersja, string wersja_schemy, DateTime data_od,
            DateTime data_do, byte[] dane, bool czy_typ, bool czy_korekta, bool czy_import, bool czy_blad,
            string blad_info, string usr_ins, DDane djpk, ref short blad, ref string info)
        {
            // The arguments after info are name and value pairs, so each name must stay right
            // before its value. The using block keeps the returned command only as long as it
            // takes to read @jpk_id.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pJPK", ref blad, ref info,
                Procedura.WeWy("@jpk_id", jpk_id), "@rodzaj", rodzaj, "@jpk_vat", jpk_vat,
                "@wersja", wersja, "@wersja_schemy", wersja_schemy, "@data_od", data_od,
                "@data_do", data_do, "@dane", dane, "@czy_typ", czy_typ, "@czy_korekta", czy_korekta,
                "@czy_import", czy_import, "@czy_blad", czy_blad, "@blad_info", blad_info, "@usr_ins", usr_ins,
                "@djpk", djpk))
            {
                // Convert.ToInt64 takes whatever numeric type the parameter value holds. If the
                // value were DBNull, it would throw InvalidCastException instead of giving 0.
                jpk_id = Convert.ToInt64(cmd.Parameters["@jpk_id"].Value);
            }
        }

        /// <summary>
        /// Saves an output record that belongs to jpk_id, with jpkout_id going in and coming back
        /// the same way as in pJPK. filename, url and dane are typed object, so the caller chooses
        /// the type of value sent.
        /// </summary>
        public static void pJPKOUT(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long jpkout_id,
            long jpk_id, object filename, object url, object dane, string message, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pJPKOUT", ref blad, ref info,
                Procedura.WeWy("@jpkout_id", jpkout_id), "@jpk_id", jpk_id, "@filename", filename, "@url", url,
                "@dane", dane, "@message", message))
            {
                // Reads the id back from the same parameter that Procedura.WeWy wrapped on the way
                // in.
                jpkout_id = Convert.ToInt64(cmd.Parameters["@jpkout_id"].Value);
            }
        }

        /// <summary>
        /// Deletes a JPK record. There is no output parameter, so the returned command is disposed
        /// at once, and only blad and info report the outcome.
        /// </summary>
        public static void pJPK_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_del", ref blad, ref info, "@jpk_id", jpk_id,
                "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Returns the pJPK_lst rows for jpk_id as one DataTable, with no blad or info status.
        /// </summary>
        public static DataTable pJPK_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id)
        {
            return Procedura.Lista(connection, transakcja, "pJPK_lst", "@jpk_id", jpk_id);
        }

        public static DataTable pJPK_lst_DekVat_1(RalberiaSQLConnection connection, SqlTransaction transakcja,
            object dane)
        {
            return Procedura.Lista(connection, transakcja, "pJPK_lst_DekVat_1", "@dane", dane);
        }

        public static DataTable pJPK_lst_DekVat_2(RalberiaSQLConnection connection, SqlTransaction transakcja,
            object dane)
        {
            return Procedura.Lista(connection, transakcja, "pJPK_lst_DekVat_2", "@dane", dane);
        }

        /// <summary>
        /// Returns the data rows of one JPK as a DataTable, keyed by jpk_id like pJPK_lst.
        /// </summary>
        public static DataTable pJPK_lst_dane(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id)
        {
            return Procedura.Lista(connection, transakcja, "pJPK_lst_dane", "@jpk_id", jpk_id);
        }

        /// <summary>
        /// Sends key as bytes, cert as any object and xml as text, together with the czy_tryb_real
        /// flag and the user. Nothing is read back apart from blad and info.
        /// </summary>
        public static void pJPK_out(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            bool czy_tryb_real, byte[] key, object cert, string usr_ins, string xml, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_out", ref blad, ref info, "@jpk_id", jpk_id,
                "@czy_tryb_real", czy_tryb_real, "@key", key, "@cert", cert, "@usr_ins", usr_ins, "@xml", xml).Dispose();
        }

        /// <summary>
        /// Stores refnr for jpk_id. refnr is typed object, so its type is chosen by the caller.
        /// </summary>
        public static void pJPK_refnr(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            object refnr, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_refnr", ref blad, ref info, "@jpk_id", jpk_id,
                "@refnr", refnr).Dispose();
        }

        /// <summary>
        /// Sets status_nr and the status text on a JPK. upo_data is DateTime?, so a missing date
        /// can be passed as null.
        /// </summary>
        public static void pJPK_status(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            short status_nr, object status_opis, object upo, DateTime? upo_data, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_status", ref blad, ref info, "@jpk_id", jpk_id,
                "@status_nr", status_nr, "@status_opis", status_opis, "@upo", upo, "@upo_data", upo_data).Dispose();
        }

        /// <summary>
        /// Sets typ on jpk_id and records usr_ins. Only blad and info come back.
        /// </summary>
        public static void pJPK_typ(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            short typ, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_typ", ref blad, ref info, "@jpk_id", jpk_id, "@typ", typ,
                "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Returns a DataSet instead of one table, taking dane as text.
        /// </summary>
        public static DataSet pJpkGet_VAT_1_from_FA_1(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string dane)
        {
            return Procedura.Zestaw(connection, transakcja, "pJpkGet_VAT_1_from_FA_1", "@dane", dane);
        }

        public static DataSet pJpkGet_VAT_1_from_txt(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DJpkVAT vat)
        {
            return Procedura.Zestaw(connection, transakcja, "pJpkGet_VAT_1_from_txt", "@vat", vat);
        }

        public static void pJpkImp2(RalberiaSQLConnection connection, SqlTransaction transakcja, object procedura,
            short tryb, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJpkImp2", ref blad, ref info, "@procedura", procedura,
                "@tryb", tryb).Dispose();
        }

        /// <summary>
        /// This overload also sends xml and six type ids, each as its own parameter.
        /// </summary>
        public static void pJpkImp2(RalberiaSQLConnection connection, SqlTransaction transakcja, object procedura,
            object xml, long typ_rej_spr_id, long typ_spr_id, long typ_ksi_spr_id, long typ_rej_zak_id,
            long typ_zak_id, long typ_ksi_zak_id, short tryb, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJpkImp2", ref blad, ref info, "@procedura", procedura,
                "@xml", xml, "@typ_rej_spr_id", typ_rej_spr_id, "@typ_spr_id", typ_spr_id,
                "@typ_ksi_spr_id", typ_ksi_spr_id, "@typ_rej_zak_id", typ_rej_zak_id, "@typ_zak_id", typ_zak_id,
                "@typ_ksi_zak_id", typ_ksi_zak_id, "@tryb", tryb).Dispose();
        }

        /// <summary>
        /// jpk_id is typed object here, while the other wrappers take a long.
        /// </summary>
        public static DataSet rJPK(RalberiaSQLConnection connection, SqlTransaction transakcja, object jpk_id)
        {
            return Procedura.Zestaw(connection, transakcja, "rJPK", "@jpk_id", jpk_id);
        }
    }
}
