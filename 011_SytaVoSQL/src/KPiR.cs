using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>Księga przychodów i rozchodów: the ledger of a period, its yearly summary and totals.</summary>
    public class KPiR
    {
        public static DataTable pKsiKPiR_lst_sum(RalberiaSQLConnection connection, int rok)
        {
            return Procedura.Lista(connection, null, "pKsiKPiR_lst_sum", "@rok", rok);
        }

        public static DataTable rKsiKPiR_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long okres_id, DDane dane)
        {
            return Procedura.Lista(connection, transakcja, "rKsiKPiR_lst", "@okres_id", okres_id, "@dDane", dane);
        }

        public static DataTable rKsiKPiR_rok(RalberiaSQLConnection connection, SqlTransaction transakcja, int rok)
        {
            return Procedura.Lista(connection, transakcja, "rKsiKPiR_rok", "@rok", rok);
        }
    }
}
