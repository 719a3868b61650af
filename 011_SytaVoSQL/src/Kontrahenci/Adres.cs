/*
 * Wraps the contractor address procedures: a save that sends the address fields and copies the
 * returned @adres_id back into the caller's variable, and a list that returns the rows as a
 * DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Kontrahenci
{
    /// <summary>
    /// The stored procedures of Adres that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class Adres
    {
        /// <summary>
        /// adres_id goes in wrapped by Procedura.WeWy and is overwritten with the value read back.
        /// kontrahent_id links the address to its contractor.
        /// </summary>
        public static void pKontrahentAdres(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long adres_id, long kontrahent_id, string opis, bool czy_faktura, bool czy_dostawa, string kodpoczt,
            string poczta, string adres, short sort, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pKontrahentAdres", ref blad, ref info,
                Procedura.WeWy("@adres_id", adres_id), "@kontrahent_id", kontrahent_id, "@opis", opis,
                "@czy_faktura", czy_faktura, "@czy_dostawa", czy_dostawa, "@kodpoczt", kodpoczt, "@poczta", poczta,
                "@adres", adres, "@sort", sort))
            {
                // The value is read while the command is still undisposed, inside the using block.
                adres_id = Convert.ToInt64(cmd.Parameters["@adres_id"].Value);
            }
        }

        /// <summary>
        /// Filters the list by both adres_id and kontrahent_id.
        /// </summary>
        public static DataTable pKontrahentAdres_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long adres_id, long kontrahent_id)
        {
            return Procedura.Lista(connection, transakcja, "pKontrahentAdres_lst", "@adres_id", adres_id, "@kontrahent_id", kontrahent_id);
        }
    }
}
