using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// The contractors' CRM entries (main menu, pKontrahent_lst_CRM): an entry is changed, and a
    /// new one added for the contractor of the selected one, in frm_kontrahent_crm_edit
    /// (pKontrahentCRM) as the contractors list does; deleted through pKontrahentCRM_del.
    /// </summary>
    public class frm_crm_lista : FormListaSiatka
    {
        public frm_crm_lista()
            : base("CRM", "crm_id", () => Kontrahent.pKontrahent_lst_CRM(App.SQLConnection, null, 0, 0))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_kontrahent_crm_edit(Wybrany(dtg_lista, "kontrahent_id"), Wartosc(dtg_lista, "kontrahent", ""),
                id > 0 ? Wybrany(dtg_lista, "crm_id_nad") : 0, id), this);
            Usuwanie = row => (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                CRM.pKontrahentCRM_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["crm_id"].Value), ref blad, ref info);
        }

        /// <summary>An entry is added for a contractor: the one of the selected entry.</summary>
        public override EventHandler AddItemClick { get { return Wybrany_id > 0 ? base.AddItemClick : null; } }
    }
}
