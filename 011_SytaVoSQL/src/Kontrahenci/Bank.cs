using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Kontrahenci
{
    /// <summary>
    /// The stored procedures of Bank that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class Bank
    {
        public static void pKontrahentBank_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontrahent_bank_id, long kontrahent_id, string nr_konta, string usr_ins, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentBank_del", ref blad, ref info,
                "@kontrahent_bank_id", kontrahent_bank_id, "@kontrahent_id", kontrahent_id, "@nr_konta", nr_konta,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pKontrahentBank_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontrahent_bank_id, long kontrahent_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentBank_lst",
                "@kontrahent_bank_id", kontrahent_bank_id, "@kontrahent_id", kontrahent_id);
        }
    }
}
