using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The change of a settlement's payment date (the settlement list's "Zmień date płatności").
    /// </summary>
    public static class RozDokDataPla
    {
        public static void pRozDokDataPla(RalberiaSQLConnection connection, SqlTransaction transakcja, long rozdok_id,
            DateTime data_pla, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pRozDokDataPla", ref blad, ref info, "@rozdok_id", rozdok_id,
                "@data_pla", data_pla, "@usr_ins", usr_ins).Dispose();
        }
    }
}
