/*
 * Saves and lists TowarMaskaZmn rows on the caller's connection and transaction. A saved row
 * carries mskzmn_id_nad beside its own id, and the save gives the id back in mskzmn_id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarMaskaZmn that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarMaskaZmn
    {
        public static void pTowarMaskaZmn(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long mskzmn_id, long mskzmn_id_nad, string symbol, string nazwa, bool aktywny, bool czy_txt,
            bool czy_nazwa, string maska, ref short blad, ref string info)
        {
            // Only mskzmn_id goes through Procedura.WeWy; the flags czy_txt and czy_nazwa and the
            // text maska are sent as given.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pTowarMaskaZmn", ref blad, ref info,
                Procedura.WeWy("@mskzmn_id", mskzmn_id), "@mskzmn_id_nad", mskzmn_id_nad, "@symbol", symbol,
                "@nazwa", nazwa, "@aktywny", aktywny, "@czy_txt", czy_txt, "@czy_nazwa", czy_nazwa, "@maska", maska))
            {
                // Read before the using block disposes the command; a DBNull here makes
                // Convert.ToInt64 throw, so the caller's id stays unchanged in that case.
                mskzmn_id = Convert.ToInt64(cmd.Parameters["@mskzmn_id"].Value);
            }
        }

        public static DataTable pTowarMaskaZmn_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long mskzmn_id)
        {
            return Procedura.Lista(connection, transakcja, "pTowarMaskaZmn_lst", "@mskzmn_id", mskzmn_id);
        }
    }
}
