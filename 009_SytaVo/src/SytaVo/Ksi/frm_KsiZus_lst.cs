using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ksi
{
    /// <summary>
    /// The social insurance contributions (main menu, pKsiZUS_lst), edited in frm_KsiZus.
    /// </summary>
    public class frm_KsiZus_lst : FormListaSiatka
    {
        public frm_KsiZus_lst()
            : base("Składki ZUS", "ksizus_id", () => KsiZUS.pKsiZUS_lst(App.SQLConnection, 0, 0, App.OkresBierzacy.Okres_id, 0))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new SytaVo.Ewidencja.frm_KsiZus(id, 0), this);
        }
    }
}
