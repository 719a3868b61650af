using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// Settles the ticked debit entries against the ticked credit entries (pFinRozRoz) and lists the
    /// settlements of one entry (pFinRozRoz_lst); the status comes back in blad and info.
    /// </summary>
    public class FinRozRoz
    {
        public static void pFinRozRoz(RalberiaSQLConnection connection, SqlTransaction transakcja, DDane wn, DDane ma, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRozRoz", ref blad, ref info, "@wn", wn, "@ma", ma, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinRozRoz_lst(RalberiaSQLConnection connection, long finroz_id)
        {
            return Procedura.Lista(connection, null, "pFinRozRoz_lst", "@finroz_id", finroz_id);
        }
    }
}
