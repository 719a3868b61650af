using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Rodo
{
    /// <summary>
    /// The personal data processing purposes and consents (main menu, pSysRodo_lst_cel).
    /// </summary>
    public class frm_rodo_lista : FormListaSiatka
    {
        public frm_rodo_lista()
            : base("RODO", "rodo_id", () => SytaVo.SQL.Sys.SysRodo.pSysRodo_lst_cel(App.SQLConnection, null, 0, 0, 0, 0))
        {
        }
    }
}
