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
            long xml_dekvat_xml_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVatXML_del", ref blad, ref info,
                "@xml_dekvat_xml_id", xml_dekvat_xml_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pDekVatXML_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_xml_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVatXML_lst", "@dekvat_xml_id", dekvat_xml_id);
        }

        public static DataTable pDekVatXML_lst_xml(RalberiaSQLConnection connection, SqlTransaction transakcja, long id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVatXML_lst_xml", "@id", id);
        }

        public static void pDekVatXML_upo(RalberiaSQLConnection connection, SqlTransaction transakcja, object refid,
            short status, object statusopis, object upo, DateTime? data_podpisu, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVatXML_upo", ref blad, ref info, "@refid", refid,
                "@status", status, "@statusopis", statusopis, "@upo", upo, "@data_podpisu", data_podpisu,
                "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVatXML_wyslij(RalberiaSQLConnection connection, SqlTransaction transakcja, object id,
            object refid, short status, object statusopis, long usr_id, string usr_ins, object czy_real,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVatXML_wyslij", ref blad, ref info, "@id", id,
                "@refid", refid, "@status", status, "@statusopis", statusopis, "@usr_id", usr_id,
                "@usr_ins", usr_ins, "@czy_real", czy_real).Dispose();
        }
    }
}
