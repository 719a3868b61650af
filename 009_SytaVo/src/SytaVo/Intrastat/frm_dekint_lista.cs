using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Intrastat
{
    /// <summary>
    /// The Intrastat declarations (main menu, pDekInt_lst), printed by WdrDekINT.
    /// </summary>
    public class frm_dekint_lista : FormListaSiatka
    {
        public frm_dekint_lista()
            : base("Deklaracje INTRASTAT", "dekint_id", () => Procedura.Lista(App.SQLConnection, null, "pDekInt_lst", "@dekint_id", 0L, "@okres_id", App.OkresBierzacy.Okres_id))
        {
        }
    }
}
