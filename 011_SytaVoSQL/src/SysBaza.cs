/*
 * Calls the SysBaza stored procedures on the caller's connection and transaction. The three writes
 * run Procedura.Wykonaj, take its status in blad and info, and dispose the returned command at
 * once because they read nothing back. pSysBaza_lst returns one DataTable from Procedura.Lista,
 * while rSysBazaRozl returns a whole DataSet from Procedura.Zestaw.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of SysBaza that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class SysBaza
    {
        public static void pSysBazaRozl_MailDok(RalberiaSQLConnection connection, SqlTransaction transakcja,
            string baza, long rozliczenie_id, object email, byte[] pdf, long usr_id, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pSysBazaRozl_MailDok", ref blad, ref info, "@baza", baza,
                "@rozliczenie_id", rozliczenie_id, "@email", email, "@pdf", pdf, "@usr_id", usr_id).Dispose();
        }

        /// <summary>
        /// czy_definicje is passed as a bool, and the new record is given only by nazwa; no id
        /// comes back from this call.
        /// </summary>
        public static void pSysBaza_create(RalberiaSQLConnection connection, SqlTransaction transakcja, string nazwa,
            bool czy_definicje, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pSysBaza_create", ref blad, ref info, "@nazwa", nazwa,
                "@czy_definicje", czy_definicje, "@usr_ins", usr_ins).Dispose();
        }

        public static void pSysBaza_edit(RalberiaSQLConnection connection, SqlTransaction transakcja, long baza_id,
            string symbol, string nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pSysBaza_edit", ref blad, ref info, "@baza_id", baza_id,
                "@symbol", symbol, "@nazwa", nazwa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pSysBaza_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long baza_id)
        {
            return Procedura.Lista(connection, transakcja, "pSysBaza_lst", "@baza_id", baza_id);
        }

        /// <summary>
        /// Takes the same rozliczenie_id, baza and usr_id as pSysBazaRozl_MailDok but no email or
        /// PDF. The DataSet result can hold more than one table.
        /// </summary>
        public static DataSet rSysBazaRozl(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rozliczenie_id, string baza, long usr_id)
        {
            return Procedura.Zestaw(connection, transakcja, "rSysBazaRozl", "@rozliczenie_id", rozliczenie_id,
                "@baza", baza, "@usr_id", usr_id);
        }
    }
}
