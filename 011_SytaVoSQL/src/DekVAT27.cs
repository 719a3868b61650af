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
        public static void pDekVat27Poz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long poz_dekvat_27_poz_id, long poz_dekvat_27_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27Poz_del", ref blad, ref info,
                "@poz_dekvat_27_poz_id", poz_dekvat_27_poz_id, "@poz_dekvat_27_id", poz_dekvat_27_id,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pDekVat27Poz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_27_poz_id, long dekvat_27_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVat27Poz_lst", "@dekvat_27_poz_id", dekvat_27_poz_id,
                "@dekvat_27_id", dekvat_27_id);
        }

        public static void pDekVat27_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short ok_del,
            DDane active_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27_close", ref blad, ref info, "@ok_del", ok_del,
                "@active_id", active_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVat27_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short ok_cancel, DDane active_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27_close_undo", ref blad, ref info,
                "@ok_cancel", ok_cancel, "@active_id", active_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVat27_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_27_id, short ok_dell, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDekVat27_del", ref blad, ref info,
                "@dekvat_27_id", dekvat_27_id, "@ok_dell", ok_dell, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pDekVat27_kor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long id,
            long dekvat_27_id, short zatwierdz, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDekVat27_kor", ref blad, ref info,
                Procedura.WeWy("@id", id), "@dekvat_27_id", dekvat_27_id, "@zatwierdz", zatwierdz, "@usr_id", usr_id,
                "@usr_ins", usr_ins))
            {
                id = Convert.ToInt64(cmd.Parameters["@id"].Value);
            }
        }

        public static DataTable pDekVat27_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dekvat_27_id)
        {
            return Procedura.Lista(connection, transakcja, "pDekVat27_lst", "@dekvat_27_id", dekvat_27_id);
        }

        public static DataTable rDekVat_27(RalberiaSQLConnection connection, SqlTransaction transakcja, long dek_id)
        {
            return Procedura.Lista(connection, transakcja, "rDekVat_27", "@dek_id", dek_id);
        }
    }
}
