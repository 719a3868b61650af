/*
 * Lists and saves quick-sale groups on the caller's connection and transaction. pTowarFastGrp_lst
 * returns a DataTable, and pTowarFastGrp writes a group and gives back its id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Grupy szybkiej sprzedaży (fast_grp_id, drzewo grup): odczyt i zapis, dla okna frm_towar_grupa_fast_edit.
    /// </summary>
    public class TowarFastGrpDane
    {
        public static DataTable pTowarFastGrp_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long fast_grp_id)
        {
            return Procedura.Lista(connection, transakcja, "pTowarFastGrp_lst", "@fast_grp_id", fast_grp_id);
        }

        public static void pTowarFastGrp(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long fast_grp_id,
            long fast_grp_id_tmp, bool czy_podrzedny, string nazwa, bool aktywny, ref short blad, ref string info)
        {
            // Only fast_grp_id goes through Procedura.WeWy and is read back afterwards;
            // fast_grp_id_tmp and czy_podrzedny are only sent. The status comes back in blad and
            // info.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pTowarFastGrp", ref blad, ref info,
                Procedura.WeWy("@fast_grp_id", fast_grp_id), "@fast_grp_id_tmp", fast_grp_id_tmp, "@czy_podrzedny", czy_podrzedny,
                "@nazwa", nazwa, "@aktywny", aktywny))
            {
                fast_grp_id = Convert.ToInt64(cmd.Parameters["@fast_grp_id"].Value);
            }
        }
    }
}
