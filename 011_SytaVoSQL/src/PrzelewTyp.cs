using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of PrzelewTyp that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class PrzelewTyp
    {
        public static void pPrzelewTyp(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long przelew_typ_id, string nazwa, string strkod, string funkcja, string plikexp, ref short blad,
            ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pPrzelewTyp", ref blad, ref info,
                Procedura.WeWy("@przelew_typ_id", przelew_typ_id), "@nazwa", nazwa, "@strkod", strkod,
                "@funkcja", funkcja, "@plikexp", plikexp))
            {
                przelew_typ_id = Convert.ToInt64(cmd.Parameters["@przelew_typ_id"].Value);
            }
        }

        public static DataTable pPrzelewTyp_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            object przelew_typ_id)
        {
            return Procedura.Lista(connection, transakcja, "pPrzelewTyp_lst", "@przelew_typ_id", przelew_typ_id);
        }
    }
}
