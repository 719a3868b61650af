using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokBank
{
    /// <summary>
    /// The bank statement lines of all accounts in the current period (main menu, pDokBanRap_lst_poz),
    /// each opening its bank document.
    /// </summary>
    public class frm_dok_bank_wyc_lista : FormListaSiatka
    {
        public frm_dok_bank_wyc_lista()
            : base("Wyciągi bankowe", "dokban_id", () => SQL.DokBank.pDokBanRap_lst_poz(App.SQLConnection, 0, 0, 0))
        {
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokumentBankowy, id);
        }
    }
}
