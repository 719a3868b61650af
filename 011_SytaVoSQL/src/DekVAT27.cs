/*
 * Wraps the procedures of the VAT-27 declaration and its positions. Unlike DekVAT, every call here
 * takes a transaction, the lists and the printout included. Deletes send the user name in usr_del.
 * pDekVat27_kor returns the corrected id through ref, reading it back from an in-out parameter
 * after the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DekVAT27 that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DekVAT27
    {
        /// <summary>
        /// A position is identified by its own id and the declaration id together.
        /// </summary>
        public static void pDekVat27Poz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_27_poz_id, long dekvat_27_id, string usr_del, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27Poz_del", ref blad, ref info,
                "@dekvat_27_poz_id", dekvat_27_poz_id, "@dekvat_27_id", dekvat_27_id,
                "@usr_del", usr_del).Dispose();
        }

        /// <summary>
        /// Takes both ids; what a zero id selects is left to the procedure.
        /// </summary>
        public static DataTable pDekVat27Poz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_27_poz_id, long dekvat_27_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVat27Poz_lst", "@dekvat_27_poz_id", dekvat_27_poz_id,
                "@dekvat_27_id", dekvat_27_id);
        }

        /// <summary>
        /// Takes the same parameters as pDekVat_close in DekVAT, for this declaration type.
        /// </summary>
        public static void pDekVat27_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27_close", ref blad, ref info, "@tryb", tryb,
                "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVat27_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27_close_undo", ref blad, ref info,
                "@tryb", tryb, "@DokNag", DokNag, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Keyed by dekvat_27_id, with tryb and the user.
        /// </summary>
        public static void pDekVat27_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_27_id, short tryb, long usr_id, string usr_del, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27_del", ref blad, ref info,
                "@dekvat_27_id", dekvat_27_id, "@tryb", tryb, "@usr_id", usr_id, "@usr_del", usr_del).Dispose();
        }

        /// <summary>
        /// Same pattern as DekVAT.pDekVat_kor: dekvat_27_id is sent and then replaced by the value
        /// the procedure leaves.
        /// </summary>
        public static void pDekVat27_kor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dekvat_27_id,
            long dekvat_27_id_kor, short tryb, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDekVat27_kor", ref blad, ref info,
                Procedura.WeWy("@dekvat_27_id", dekvat_27_id), "@dekvat_27_id_kor", dekvat_27_id_kor, "@tryb", tryb, "@usr_id", usr_id,
                "@usr_ins", usr_ins))
            {
                // Read while cmd is not yet disposed. A NULL output makes Convert.ToInt64 throw,
                // which leaves dekvat_27_id as it was passed.
                dekvat_27_id = Convert.ToInt64(cmd.Parameters["@dekvat_27_id"].Value);
            }
        }

        public static DataTable pDekVat27_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_27_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVat27_lst", "@dekvat_27_id", dekvat_27_id);
        }

        /// <summary>
        /// The printout data takes a transaction, unlike the rDekVat_7_* calls in DekVAT.
        /// </summary>
        public static DataTable rDekVat_27(RalberiaSQLConnection connection, SqlTransaction transakcja, long dekvat_27_id)
        {
            return Procedura.Lista(connection, transakcja, "rDekVat_27", "@dekvat_27_id", dekvat_27_id);
        }
    }
}
