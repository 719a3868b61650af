using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Sets the settlement account (of the given chart) of an account of a chart position (pFinKontoR); the status comes back in blad and info.</summary>
    public class FinKontoR
    {
        public static void pFinKontoR(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id, long plan_poz_id, long konto_id,
            long kontoR_plan_id, DFinKonto kontoR, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinKontoR", ref blad, ref info, "@plan_id", plan_id, "@plan_poz_id", plan_poz_id,
                "@konto_id", konto_id, "@kontoR_plan_id", kontoR_plan_id, "@kontoR", kontoR, "@usr_ins", usr_ins).Dispose();
        }
    }
}
