using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Ewd;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// The purchase VAT register (main menu): opens the register entry editor and its preview
    /// through the main window's handlers of the kind, and deletes; in choice mode it hands back
    /// Wybrany_id.
    /// </summary>
    public class frm_ewd_zak_lista : FormListaSiatka
    {
        public frm_ewd_zak_lista(bool wybor)
            : base("Ewidencja zakupu", "ewdnag_id", () => EwdZak.pEwdZak_lst(App.SQLConnection, 0, 0), wybor)
        {
            DokTyp = Obiekt.DokEwidencjaZakupu;
            Edycja = id => App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokEwidencjaZakupu, id);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokEwidencjaZakupu, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                EwdZak.pEwdZak_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["ewdnag_id"].Value), Convert.ToString(row.Cells["symbol"].Value),
                    0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
