using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Pojazdy
{
    /// <summary>
    /// The company vehicles (main menu, pSamPojazd_lst).
    /// </summary>
    public class frm_sam_lista : FormListaSiatka
    {
        public frm_sam_lista()
            : base("Pojazdy", "pojazd_id", () => SytaVo.SQL.Pojazdy.Sam.pSamPojazd_lst(App.SQLConnection, null, 0, null, null, null, null, null, null, null))
        {
        }
    }
}
