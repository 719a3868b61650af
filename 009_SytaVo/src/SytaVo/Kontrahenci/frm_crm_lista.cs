using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// The contractors' CRM entries (main menu, pKontrahent_lst_CRM).
    /// </summary>
    public class frm_crm_lista : FormListaSiatka
    {
        public frm_crm_lista()
            : base("CRM", "crm_id", () => Kontrahent.pKontrahent_lst_CRM(App.SQLConnection, null, 0, 0))
        {
            Usuwanie = row => (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                CRM.pKontrahentCRM_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["crm_id"].Value), ref blad, ref info);
        }
    }
}
