/*
 * Wraps the settlement procedures and their printouts. pFinRoz_lst and rFinRoz_lst share one
 * filter set: an id, plan, period, czy_robocze, an account given as DFinKonto, czy_kontrahent, an
 * optional czy_rozliczone and three optional date ranges. The list returns a DataTable, while the
 * printout fills the caller's DataSet and has no findok_rkurs_brak. Most printouts build their
 * command with Procedura.Utworz, load the caller's DataSet through Procedura.Wypelnij and then
 * dispose the command. Of the calls that return no data, only pFinRozRozRKursDok collects a
 * status.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinRoz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinRoz
    {
        public static void pFinRozRozRKursDok(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finrozr_id, long findok_id, ref short blad, ref string info)
        {
            // Only the status comes back, so the command is disposed as soon as Wykonaj returns.
            Procedura.Wykonaj(connection, transakcja, "pFinRozRozRKursDok", ref blad, ref info,
                "@finrozr_id", finrozr_id, "@findok_id", findok_id).Dispose();
        }

        public static DataTable pFinRoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finroz_id, long plan_id, long okres_id, bool czy_robocze, DFinKonto konto, bool czy_kontrahent,
            bool? czy_rozliczone, DateTime? data_ksi_od, DateTime? data_ksi_do, DateTime? data_dok_od,
            DateTime? data_dok_do, DateTime? data_pla_od, DateTime? data_pla_do,
            bool findok_rkurs_brak)
        {
            // Each date bound and czy_rozliczone is nullable and is passed on unchanged; a missing
            // value reaches Lista as a null object.
            return Procedura.Lista(connection, transakcja, "pFinRoz_lst", "@finroz_id", finroz_id,
                "@plan_id", plan_id, "@okres_id", okres_id, "@czy_robocze", czy_robocze, "@konto", konto,
                "@czy_kontrahent", czy_kontrahent, "@czy_rozliczone", czy_rozliczone, "@data_ksi_od", data_ksi_od,
                "@data_ksi_do", data_ksi_do, "@data_dok_od", data_dok_od,
                "@data_dok_do", data_dok_do, "@data_pla_od", data_pla_od,
                "@data_pla_do", data_pla_do, "@findok_rkurs_brak", findok_rkurs_brak);
        }

        public static void pFinRoz_lst_clear(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            // The command takes no parameters and reads nothing back: the value of ExecuteScalar
            // is ignored and no status is collected.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinRoz_lst_clear"))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        public static DataTable pFinRoz_lst_get_poz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string filtr)
        {
            // filtr goes to the procedure as a single string value; this method neither builds nor
            // checks it.
            return Procedura.Lista(connection, transakcja, "pFinRoz_lst_get_poz", "@filtr", filtr);
        }

        public static void rFinOdsetki(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane,
            long plan_id, DateTime data, bool czy_nota, DateTime? data_ksi_od, DateTime? data_ksi_do,
            DateTime? data_dok_od, DateTime? data_dok_do, DateTime? data_pla_od, DateTime? data_pla_do,
            DataSet dataset)
        {
            // dane is a DDane sent as @dane, and the nullable date bounds are passed on unchanged,
            // as in pFinRoz_lst.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinOdsetki", "@dane", dane,
                "@plan_id", plan_id, "@data", data, "@czy_nota", czy_nota, "@data_ksi_od", data_ksi_od,
                "@data_ksi_do", data_ksi_do, "@data_dok_od", data_dok_od, "@data_dok_do", data_dok_do,
                "@data_pla_od", data_pla_od, "@data_pla_do", data_pla_do))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }

        public static DataSet rFinPotwSald(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dkontrahent, DDane dkonto, long plan_id, DateTime data, bool czy_zerowe)
        {
            // Unlike the other printouts here, this one returns a new DataSet from
            // Procedura.Zestaw rather than filling one the caller passes in.
            return Procedura.Zestaw(connection, transakcja, "rFinPotwSald", "@dkontrahent", dkontrahent,
                "@dkonto", dkonto, "@plan_id", plan_id, "@data", data, "@czy_zerowe", czy_zerowe);
        }

        public static void rFinRozRoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DateTime data_roz_od, DateTime data_roz_do, DateTime data_ins_od, DateTime data_ins_do, string konto_od,
            string konto_do, bool? czy_rkurs, DataSet dataset)
        {
            // The date ranges here are required DateTime values rather than nullable ones, while
            // czy_rkurs is a nullable flag.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinRozRoz_lst",
                "@data_roz_od", data_roz_od, "@data_roz_do", data_roz_do, "@data_ins_od", data_ins_od,
                "@data_ins_do", data_ins_do, "@konto_od", konto_od, "@konto_do", konto_do, "@czy_rkurs", czy_rkurs))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }

        public static void rFinRoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finroz_id, long plan_id, long okres_id, bool czy_robocze, DFinKonto konto, bool czy_kontrahent,
            bool? czy_rozliczone, DateTime? data_ksi_od, DateTime? data_ksi_do, DateTime? data_dok_od,
            DateTime? data_dok_do, DateTime? data_pla_od, DateTime? data_pla_do, DataSet dataset)
        {
            // Uses the same filters as pFinRoz_lst, minus findok_rkurs_brak; the result is loaded
            // into the caller's dataset instead of being returned.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinRoz_lst",
                "@finroz_id", finroz_id, "@plan_id", plan_id, "@okres_id", okres_id, "@czy_robocze", czy_robocze,
                "@konto", konto, "@czy_kontrahent", czy_kontrahent, "@czy_rozliczone", czy_rozliczone,
                "@data_ksi_od", data_ksi_od, "@data_ksi_do", data_ksi_do, "@data_dok_od", data_dok_od,
                "@data_dok_do", data_dok_do, "@data_pla_od", data_pla_od, "@data_pla_do", data_pla_do))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }

        public static void rFinRoz_lst_dzien(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DateTime data, bool czy_syntetyka, bool czy_dokumenty, string konto_od, string konto_do, DataSet dataset)
        {
            // konto_od and konto_do are plain strings here, whereas the list calls take the
            // account as a DFinKonto.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinRoz_lst_dzien", "@data", data,
                "@czy_syntetyka", czy_syntetyka, "@czy_dokumenty", czy_dokumenty, "@konto_od", konto_od,
                "@konto_do", konto_do))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }
    }
}
