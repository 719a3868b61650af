using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokSprTypRej that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokSprTypRej
    {
        public static void pDokSprTypRej(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long typ_rej_id, string nazwa, bool aktywny, bool czy_vat, bool czy_vat_ue, bool czy_ksi,
            bool czy_jpk, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokSprTypRej", ref blad, ref info,
                Procedura.WeWy("@typ_rej_id", typ_rej_id), "@nazwa", nazwa, "@aktywny", aktywny,
                "@czy_vat", czy_vat, "@czy_vat_ue", czy_vat_ue, "@czy_ksi", czy_ksi, "@czy_jpk", czy_jpk))
            {
                typ_rej_id = Convert.ToInt64(cmd.Parameters["@typ_rej_id"].Value);
            }
        }

        public static DataTable pDokSprTypRej_lst(RalberiaSQLConnection connection, long typ_rej_id)
        {
            return Procedura.Lista(connection, null, "pDokSprTypRej_lst", "@typ_rej_id", typ_rej_id);
        }
    }
}
