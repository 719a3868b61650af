using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Signing a VAT return for the e-Deklaracje gateway: the return's XML document made by the server
    /// (pDekVatXML_gen), and the signed document stored for sending (pDekVatXML_add). A return is named
    /// by the ids of its kind (VAT-7: dane_id, dekvat_id, dekprm_id; VAT-UE: dekvat_ue_id; VAT-27:
    /// dekvat_27_id; the others 0) and its period.
    /// </summary>
    public class DekVatXMLPodpis
    {
        public static DataTable pDekVatXML_gen(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dane_id, long dekvat_id, long dekprm_id, long dekvat_ue_id, long dekvat_27_id,
            long okres_id, short rok, short okres, short numer, bool czy_kwartal)
        {
            return Procedura.Lista(connection, transakcja, "pDekVatXML_gen", "@dane_id", dane_id, "@dekvat_id", dekvat_id,
                "@dekprm_id", dekprm_id, "@dekvat_ue_id", dekvat_ue_id, "@dekvat_27_id", dekvat_27_id, "@okres_id", okres_id,
                "@rok", rok, "@okres", okres, "@numer", numer, "@czy_kwartal", czy_kwartal);
        }

        public static void pDekVatXML_add(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dane_id, long dekvat_id, long dekprm_id, long dekvat_ue_id, long dekvat_27_id,
            long okres_id, short rok, short okres, short numer, bool czy_kwartal, string xml_podpis,
            long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVatXML_add", ref blad, ref info, "@dane_id", dane_id,
                "@dekvat_id", dekvat_id, "@dekprm_id", dekprm_id, "@dekvat_ue_id", dekvat_ue_id, "@dekvat_27_id", dekvat_27_id,
                "@okres_id", okres_id, "@rok", rok, "@okres", okres, "@numer", numer, "@czy_kwartal", czy_kwartal,
                "@xml_podpis", xml_podpis, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
