using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokPrz
{
    /// <summary>
    /// The transfer documents of the current period (main menu, pDokPrz_lst).
    /// </summary>
    public class frm_dok_prz_lista : FormListaSiatka
    {
        public frm_dok_prz_lista()
            : base("Dokumenty przesunięć", "dokprz_id", () => Procedura.Lista(App.SQLConnection, null, "pDokPrz_lst", "@dokprz_id", 0L, "@okres_id", App.OkresBierzacy.Okres_id))
        {
        }
    }
}
