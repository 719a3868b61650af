using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.Przychody
{
    /// <summary>
    /// The revenue register of the current period (main menu, pEwdPrz_lst).
    /// </summary>
    public class frm_ewd_prz_lista : FormListaSiatka
    {
        public frm_ewd_prz_lista()
            : base("Ewidencja przychodów", "ewdprz_id", () => SytaVo.SQL.Ewd.EwdPrz.pEwdPrz_lst(App.SQLConnection, null, 0, App.OkresBierzacy.Okres_id))
        {
        }
    }
}
