using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.KPiR
{
    /// <summary>
    /// The revenue and expense ledger of the current period (main menu, rKsiKPiR_lst), printed by WdrKPiR.
    /// </summary>
    public class frm_kpir_lista : FormListaSiatka
    {
        public frm_kpir_lista()
            : base("Księga przychodów i rozchodów", "kpir_id", () => SytaVo.SQL.KPiR.rKsiKPiR_lst(App.SQLConnection, null, App.OkresBierzacy.Okres_id, null))
        {
        }
    }
}
