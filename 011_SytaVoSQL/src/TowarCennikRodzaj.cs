/*
 * Reads and saves one kind of price list on the caller's connection and transaction.
 * pTowarCennikRodzaj_lst returns a DataTable, and pTowarCennikRodzaj writes the record and hands
 * its id back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Rodzaje cenników (rodzaj_id pozycji cennika): odczyt i zapis, dla okna frm_towar_cennik_rodzaj_edit.
    /// </summary>
    public class TowarCennikRodzaj
    {
        public static DataTable pTowarCennikRodzaj_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long rodzaj_id)
        {
            return Procedura.Lista(connection, transakcja, "pTowarCennikRodzaj_lst", "@rodzaj_id", rodzaj_id);
        }

        public static void pTowarCennikRodzaj(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rodzaj_id,
            string nazwa, bool aktywny, long usr_id, ref short blad, ref string info)
        {
            // rodzaj_id is sent through Procedura.WeWy, and its value is read back from the
            // command's parameters inside the using block. Afterwards the caller's variable holds
            // the procedure's value, while blad and info carry the status.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pTowarCennikRodzaj", ref blad, ref info,
                Procedura.WeWy("@rodzaj_id", rodzaj_id), "@nazwa", nazwa, "@aktywny", aktywny, "@usr_id", usr_id))
            {
                rodzaj_id = Convert.ToInt64(cmd.Parameters["@rodzaj_id"].Value);
            }
        }
    }
}
