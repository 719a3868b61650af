/*
 * Wrappers for the ledger journal procedures: deleting a journal, listing journals, and filling a
 * report. Deletion reports through blad and info. The list call passes null as the transaction,
 * while the report fills a DataSet the caller supplies instead of returning one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinDziennik that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinDziennik
    {
        /// <summary>
        /// The command is disposed straight after Wykonaj; the outcome is only in blad and info.
        /// </summary>
        public static void pFinDziennik_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long dziennik_id, string nazwa, long usr_id, string usr_ins, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDziennik_del", ref blad, ref info, "@tryb", tryb,
                "@dziennik_id", dziennik_id, "@nazwa", nazwa, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Reads with a null transaction, outside any the caller holds.
        /// </summary>
        public static DataTable pFinDziennik_lst(RalberiaSQLConnection connection, long dziennik_id)
        {
            return Procedura.Lista(connection, null, "pFinDziennik_lst", "@dziennik_id", dziennik_id);
        }

        /// <summary>
        /// Writes into the caller's dataset, so the caller owns and disposes it. data_od is typed
        /// object and is passed as it is.
        /// </summary>
        public static void rFinDziennik2(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane dane,
            object data_od, bool czy_robocze, DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinDziennik2", "@dane", dane,
                "@data_od", data_od, "@czy_robocze", czy_robocze))
            {
                // Wypelnij runs the command built by Utworz; nothing else executes it.
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }
    }
}
