using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DekVAT that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DekVAT
    {
        public static void pDekVat_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short umode,
            DDane ids, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_close", ref blad, ref info, "@umode", umode,
                "@ids", ids, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVat_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short ok_cancel, DDane active_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_close_undo", ref blad, ref info,
                "@ok_cancel", ok_cancel, "@active_id", active_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVat_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dane_id,
            short umode, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_del", ref blad, ref info, "@dane_id", dane_id,
                "@umode", umode, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVat_init(RalberiaSQLConnection connection, SqlTransaction transakcja, long dane_id,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_init", ref blad, ref info, "@dane_id", dane_id).Dispose();
        }

        public static void pDekVat_kor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long nowy_id,
            long dane_id, short ok_del, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDekVat_kor", ref blad, ref info,
                Procedura.WeWy("@nowy_id", nowy_id), "@dane_id", dane_id, "@ok_del", ok_del, "@usr_id", usr_id,
                "@usr_ins", usr_ins))
            {
                nowy_id = Convert.ToInt64(cmd.Parameters["@nowy_id"].Value);
            }
        }

        public static DataTable pDekVat_lst(RalberiaSQLConnection connection, long dane_id)
        {
            return Procedura.Lista(connection, null, "pDekVat_lst", "@dane_id", dane_id);
        }

        public static DataTable pDekVat_lst_wsp(RalberiaSQLConnection connection, long dane_id)
        {
            return Procedura.Lista(connection, null, "pDekVat_lst_wsp", "@dane_id", dane_id);
        }

        public static DataTable rDekVat_7_12(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_12", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_13(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_13", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_14(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_14", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_15(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_15", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_16(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_16", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_17(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_17", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_18(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_18", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_19(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_19", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_20(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_20", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_21(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_21", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_22(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_22", "@dek_id", dek_id);
        }

        public static DataTable rDekVat_7_23(RalberiaSQLConnection connection, long dek_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_23", "@dek_id", dek_id);
        }

        /// <summary>The data of a VAT-14 declaration.</summary>
        public static DataTable VAT_14_lst(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "VAT_14_lst", "@dekvat_id", dekvat_id);
        }

        /// <summary>The data of a VAT-15 declaration.</summary>
        public static DataTable VAT_15_lst(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "VAT_15_lst", "@dekvat_id", dekvat_id);
        }

        /// <summary>The data of a VAT-16 declaration.</summary>
        public static DataTable VAT_16_lst(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "VAT_16_lst", "@dekvat_id", dekvat_id);
        }

    }
}
