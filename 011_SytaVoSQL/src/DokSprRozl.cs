using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Rozliczenie kompletów sprzedanych w okresie, dla okna frm_dok_spr_rozl.
    /// </summary>
    public class DokSprRozl
    {
        public static DataTable pDokSprRozl_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, DateTime data_od, DateTime data_do)
        {
            return Procedura.Lista(connection, transakcja, "pDokSprRozl_lst", "@data_od", data_od, "@data_do", data_do);
        }
    }
}
