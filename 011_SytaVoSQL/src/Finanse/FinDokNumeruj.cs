using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// Renumbering of the ledger documents of a plan (pFinDokNumeruj), from a document or a date
    /// on; the status comes back in blad and info.
    /// </summary>
    public class FinDokNumeruj
    {
        public static void pFinDokNumeruj(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id,
            long findok_id, DateTime data_od, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDokNumeruj", ref blad, ref info, "@plan_id", plan_id,
                "@findok_id", findok_id, "@data_od", data_od, "@usr_ins", usr_ins).Dispose();
        }
    }
}
