/*
 * Thin wrappers over the VAT declaration procedures. Each passes its arguments as named parameters
 * to Procedura and returns nothing, a DataTable, or, for pDekVat_kor, an updated id. Write calls
 * take a transaction and report their status through blad and info. The list and printout calls
 * take none and pass null as the transaction. Closing, undoing a close, deleting and correcting
 * share the tryb, usr_id and user-name parameters.
 */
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
        /// <summary>
        /// tryb and DokNag are passed through unchecked.
        /// </summary>
        public static void pDekVat_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_close", ref blad, ref info, "@tryb", tryb,
                "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Takes exactly the parameters of pDekVat_close, so the same values can be passed to undo
        /// a close.
        /// </summary>
        public static void pDekVat_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_close_undo", ref blad, ref info,
                "@tryb", tryb, "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Keyed by dane_id together with tryb; the deleting user's name goes in usr_del.
        /// </summary>
        public static void pDekVat_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dane_id,
            short tryb, long usr_id, string usr_del, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_del", ref blad, ref info, "@dane_id", dane_id,
                "@tryb", tryb, "@usr_id", usr_id, "@usr_del", usr_del).Dispose();
        }

        /// <summary>
        /// Needs only dane_id. Any problem comes back in blad and info, and nothing else is
        /// returned.
        /// </summary>
        public static void pDekVat_init(RalberiaSQLConnection connection, SqlTransaction transakcja, long dane_id,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat_init", ref blad, ref info, "@dane_id", dane_id).Dispose();
        }

        public static void pDekVat_kor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dane_id,
            long dane_id_kor, short tryb, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            // @dane_id is built with Procedura.WeWy, so the value passed in is sent to the
            // procedure and then read back from the same parameter.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDekVat_kor", ref blad, ref info,
                Procedura.WeWy("@dane_id", dane_id), "@dane_id_kor", dane_id_kor, "@tryb", tryb, "@usr_id", usr_id,
                "@usr_ins", usr_ins))
            {
                // Read after the call while cmd is still alive. A NULL output makes
                // Convert.ToInt64 throw InvalidCastException, and if anything throws, dane_id
                // keeps its input value.
                dane_id = Convert.ToInt64(cmd.Parameters["@dane_id"].Value);
            }
        }

        /// <summary>
        /// Reads by dane_id, while the printout calls below read by dekvat_id.
        /// </summary>
        public static DataTable pDekVat_lst(RalberiaSQLConnection connection, long dane_id)
        {
            return Procedura.Lista(connection, null, "pDekVat_lst", "@dane_id", dane_id);
        }

        /// <summary>
        /// Takes the same argument as pDekVat_lst; only the procedure differs.
        /// </summary>
        public static DataTable pDekVat_lst_wsp(RalberiaSQLConnection connection, long dane_id)
        {
            return Procedura.Lista(connection, null, "pDekVat_lst_wsp", "@dane_id", dane_id);
        }

        public static DataTable rDekVat_7_12(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_12", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_13(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_13", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_14(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_14", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_15(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_15", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_16(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_16", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_17(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_17", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_18(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_18", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_19(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_19", "@dekvat_id", dekvat_id);
        }

        /// <summary>
        /// No lookup by number is shared among these methods, so another variant needs its own
        /// method with its procedure name.
        /// </summary>
        public static DataTable rDekVat_7_20(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_20", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_21(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_21", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_22(RalberiaSQLConnection connection, long dekvat_id)
        {
            return Procedura.Lista(connection, null, "rDekVat_7_22", "@dekvat_id", dekvat_id);
        }

        public static DataTable rDekVat_7_23(RalberiaSQLConnection connection, long dekvat_id)
        {
            // The last of the rDekVat_7_* variants; the series runs without gaps from 12 to 23.
            return Procedura.Lista(connection, null, "rDekVat_7_23", "@dekvat_id", dekvat_id);
        }

        /// <summary>The data of a VAT-14 declaration.</summary>
        public static DataTable VAT_14_lst(RalberiaSQLConnection connection, long dekvat_id)
        {
            // Like the rDekVat methods, this takes dekvat_id and no transaction.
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
            // Same pattern as the two above, with each form number using its own procedure name.
            return Procedura.Lista(connection, null, "VAT_16_lst", "@dekvat_id", dekvat_id);
        }

    }
}
