/*
 * Four pass-through wrappers over the stored procedures of XML VAT returns: deleting one, listing
 * its rows or its XML, and recording the send reference and the confirmation status. Each method
 * hands its arguments straight to Procedura, with no checks or conversion on the C# side. The list
 * methods return what Procedura.Lista builds. The changing methods get back nothing but blad and
 * info.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DekVatXML that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DekVatXML
    {
        public static void pDekVatXML_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_xml_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            // The command Wykonaj returns is disposed at once because no output parameter is read
            // from it; the outcome arrives only through blad and info.
            Procedura.Wykonaj(connection, transakcja, "pDekVatXML_del", ref blad, ref info,
                "@dekvat_xml_id", dekvat_xml_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// dekvat_xml_id goes to the procedure as given; which rows 0 or another id selects is up
        /// to pDekVatXML_lst.
        /// </summary>
        public static DataTable pDekVatXML_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_xml_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVatXML_lst", "@dekvat_xml_id", dekvat_xml_id);
        }

        public static DataTable pDekVatXML_lst_xml(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekvat_xml_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVatXML_lst_xml", "@dekvat_xml_id", dekvat_xml_id);
        }

        /// <summary>
        /// refnr, status_opis and upo are typed object and data_upo is nullable, so a caller can
        /// pass DBNull.Value or null where a value is not known yet.
        /// </summary>
        public static void pDekVatXML_upo(RalberiaSQLConnection connection, SqlTransaction transakcja, object refnr,
            short status_nr, object status_opis, object upo, DateTime? data_upo, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVatXML_upo", ref blad, ref info, "@refnr", refnr,
                "@status_nr", status_nr, "@status_opis", status_opis, "@upo", upo, "@data_upo", data_upo,
                "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Unlike pDekVatXML_del, dekvat_xml_id and czy_tryb_real are object here, so they reach
        /// the parameters in whatever type the caller supplies.
        /// </summary>
        public static void pDekVatXML_wyslij(RalberiaSQLConnection connection, SqlTransaction transakcja, object dekvat_xml_id,
            object refnr, short status_nr, object status_opis, long usr_id, string usr_ins, object czy_tryb_real,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVatXML_wyslij", ref blad, ref info, "@dekvat_xml_id", dekvat_xml_id,
                "@refnr", refnr, "@status_nr", status_nr, "@status_opis", status_opis, "@usr_id", usr_id,
                "@usr_ins", usr_ins, "@czy_tryb_real", czy_tryb_real).Dispose();
        }
    }
}
