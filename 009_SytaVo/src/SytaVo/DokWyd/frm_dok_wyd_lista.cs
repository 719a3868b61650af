using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokWyd
{
    /// <summary>
    /// The issue documents of the current period (main menu, pDokWyd_lst).
    /// </summary>
    public class frm_dok_wyd_lista : FormListaSiatka
    {
        public frm_dok_wyd_lista()
            : base("Dokumenty wydań", "dokwyd_id", () => Procedura.Lista(App.SQLConnection, null, "pDokWyd_lst", "@dokwyd_id", 0L, "@okres_id", App.OkresBierzacy.Okres_id))
        {
        }
    }
}
