using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokSprTypKsi that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokSprTypKsi
    {
        public static void pDokSprTypKsi(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long itypksi_id, string nazwa_typu, bool aktywny, short sort, string konto, long podrycz,
            bool czy_towar, bool czy_usluga, bool czy_stw, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pDokSprTypKsi", ref blad, ref info,
                Procedura.WeWy("@itypksi_id", itypksi_id), "@nazwa_typu", nazwa_typu, "@aktywny", aktywny,
                "@sort", sort, "@konto", konto, "@podrycz", podrycz, "@czy_towar", czy_towar,
                "@czy_usluga", czy_usluga, "@czy_stw", czy_stw, "@usr_ins", usr_ins))
            {
                itypksi_id = Convert.ToInt64(cmd.Parameters["@itypksi_id"].Value);
            }
        }

        public static DataTable pDokSprTypKsi_lst(RalberiaSQLConnection connection, long typksi_id)
        {
            return Procedura.Lista(connection, null, "pDokSprTypKsi_lst", "@typksi_id", typksi_id);
        }
    }
}
