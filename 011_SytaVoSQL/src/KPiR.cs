using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>Księga przychodów i rozchodów: the ledger of a period, its yearly summary and totals.</summary>
    public class KPiR
    {
        public static DataTable pKsiKPiR_lst_sum(RalberiaSQLConnection connection, int rok)
        {
            return Procedura.Lista(connection, null, "pKsiKPiR_lst_sum", "@rok", rok);
        }

        public static DataTable rKsiKPiR_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long okres_id, DDane dane)
        {
            return Procedura.Lista(connection, transakcja, "rKsiKPiR_lst", "@okres_id", okres_id, "@dDane", dane);
        }

        /// <summary>
        /// Adds or changes an entry of the ledger. No file names this procedure: pKsiKPiR and its
        /// parameters are guessed after the recurring entry's pKsiKPiRCykl, whose entries it makes.
        /// </summary>
        public static void pKsiKPiR(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long kpir_id, DateTime data, string symbol,
            long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, string opis,
            decimal przyspr, decimal przypoz, decimal zaktow, decimal zakubo, decimal wydwyn, decimal wydpoz, string uwagi, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pKsiKPiR", "@kpir_id", ref kpir_id, ref blad, ref info,
                "@data", data, "@symbol", symbol, "@kontrahent_id", kontrahent_id, "@kontrahent_nazwa", kontrahent_nazwa,
                "@kontrahent_adres", kontrahent_adres, "@kontrahent_nip", kontrahent_nip, "@kontrahent_pesel", kontrahent_pesel, "@opis", opis,
                "@przyspr", przyspr, "@przypoz", przypoz, "@zaktow", zaktow, "@zakubo", zakubo, "@wydwyn", wydwyn, "@wydpoz", wydpoz,
                "@uwagi", uwagi, "@usr_ins", usr_ins);
        }

        /// <summary>Deletes an entry of the ledger (pKsiKPiR_del: guessed after pKsiKPiRCykl_del).</summary>
        public static void pKsiKPiR_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_id, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKsiKPiR_del", ref blad, ref info, "@kpir_id", kpir_id, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable rKsiKPiR_rok(RalberiaSQLConnection connection, SqlTransaction transakcja, int rok)
        {
            return Procedura.Lista(connection, transakcja, "rKsiKPiR_rok", "@rok", rok);
        }
    }
}
