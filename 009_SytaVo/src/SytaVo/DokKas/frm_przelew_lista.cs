using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The transfer types (main menu, pPrzelewTyp_lst), edited in frm_przelew_typ_edit.
    /// </summary>
    public class frm_przelew_lista : FormListaSiatka
    {
        public frm_przelew_lista()
            : base("Przelewy", "przelew_typ_id", () => PrzelewTyp.pPrzelewTyp_lst(App.SQLConnection, null, 0))
        {
        }
    }
}
