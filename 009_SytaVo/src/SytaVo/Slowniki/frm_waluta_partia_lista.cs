using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>
    /// The currency lots of cash and bank accounts (main menu, pWalutaPartia_lst), added and
    /// edited in frm_waluta_partia_edit.
    /// </summary>
    public class frm_waluta_partia_lista : FormListaSiatka
    {
        public frm_waluta_partia_lista()
            : base("Partie walut", "partia_id", () => WalutaPartia.pWalutaPartia_lst(App.SQLConnection, null, PS_Usr.UsrId, 0, 0, true, true).Tables[0])
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_waluta_partia_edit(id), this);
        }
    }
}
