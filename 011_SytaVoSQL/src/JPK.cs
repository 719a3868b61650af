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
        public static void pJPK(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long jpk_id2,
            string jpk_, short jpk_vat, short wariantformularza, string wersjaschemy, DateTime dataod,
            DateTime datado, byte[] data, bool czy_typ, bool czy_korekta, bool czy_import, bool msg_info,
            string msg_info14, string usr_ins, DDane djpk, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pJPK", ref blad, ref info,
                Procedura.WeWy("@jpk_id2", jpk_id2), "@jpk_", jpk_, "@jpk_vat", jpk_vat,
                "@wariantformularza", wariantformularza, "@wersjaschemy", wersjaschemy, "@dataod", dataod,
                "@datado", datado, "@data", data, "@czy_typ", czy_typ, "@czy_korekta", czy_korekta,
                "@czy_import", czy_import, "@msg_info", msg_info, "@msg_info14", msg_info14, "@usr_ins", usr_ins,
                "@djpk", djpk))
            {
                jpk_id2 = Convert.ToInt64(cmd.Parameters["@jpk_id2"].Value);
            }
        }

        public static void pJPKOUT(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long jpk_id2,
            long jpk_id, object filename, object url, object part, string message, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pJPKOUT", ref blad, ref info,
                Procedura.WeWy("@jpk_id2", jpk_id2), "@jpk_id", jpk_id, "@filename", filename, "@url", url,
                "@part", part, "@message", message))
            {
                jpk_id2 = Convert.ToInt64(cmd.Parameters["@jpk_id2"].Value);
            }
        }

        public static void pJPK_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_del", ref blad, ref info, "@jpk_id", jpk_id,
                "@usr_ins", usr_ins).Dispose();
        }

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

        public static DataTable pJPK_lst_dane(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id)
        {
            return Procedura.Lista(connection, transakcja, "pJPK_lst_dane", "@jpk_id", jpk_id);
        }

        public static void pJPK_out(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            bool czy_tryb_real, byte[] key, object notafter, string usr_ins, string xml, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_out", ref blad, ref info, "@jpk_id", jpk_id,
                "@czy_tryb_real", czy_tryb_real, "@key", key, "@notafter", notafter, "@usr_ins", usr_ins, "@xml", xml).Dispose();
        }

        public static void pJPK_refnr(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            object referencenumber, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_refnr", ref blad, ref info, "@jpk_id", jpk_id,
                "@referencenumber", referencenumber).Dispose();
        }

        public static void pJPK_status(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            short code, object description, object upo, DateTime? czas_podpisu, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_status", ref blad, ref info, "@jpk_id", jpk_id,
                "@code", code, "@description", description, "@upo", upo, "@czas_podpisu", czas_podpisu).Dispose();
        }

        public static void pJPK_typ(RalberiaSQLConnection connection, SqlTransaction transakcja, long jpk_id,
            short typ, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJPK_typ", ref blad, ref info, "@jpk_id", jpk_id, "@typ", typ,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataSet pJpkGet_VAT_1_from_FA_1(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string daneenc)
        {
            return Procedura.Zestaw(connection, transakcja, "pJpkGet_VAT_1_from_FA_1", "@daneenc", daneenc);
        }

        public static DataSet pJpkGet_VAT_1_from_txt(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DJpkVAT vat)
        {
            return Procedura.Zestaw(connection, transakcja, "pJpkGet_VAT_1_from_txt", "@vat", vat);
        }

        public static void pJpkImp2(RalberiaSQLConnection connection, SqlTransaction transakcja, object procedura,
            short stat, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJpkImp2", ref blad, ref info, "@procedura", procedura,
                "@stat", stat).Dispose();
        }

        public static void pJpkImp2(RalberiaSQLConnection connection, SqlTransaction transakcja, object procedura,
            object outerxml, long typ_rej_spr_id, long typ_spr_id, long typ_ksi_spr_id, long typ_rej_zak_id,
            long typ_zak_id, long typ_ksi_zak_id, short stat, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pJpkImp2", ref blad, ref info, "@procedura", procedura,
                "@outerxml", outerxml, "@typ_rej_spr_id", typ_rej_spr_id, "@typ_spr_id", typ_spr_id,
                "@typ_ksi_spr_id", typ_ksi_spr_id, "@typ_rej_zak_id", typ_rej_zak_id, "@typ_zak_id", typ_zak_id,
                "@typ_ksi_zak_id", typ_ksi_zak_id, "@stat", stat).Dispose();
        }

        public static DataSet rJPK(RalberiaSQLConnection connection, SqlTransaction transakcja, object jpk_id)
        {
            return Procedura.Zestaw(connection, transakcja, "rJPK", "@jpk_id", jpk_id);
        }
    }
}
