using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Perosnel
{
    /// <summary>
    /// The staff (main menu, pPracownik_lst).
    /// </summary>
    public class frm_pracownik_lista_base : FormListaSiatka
    {
        public frm_pracownik_lista_base()
            : base("Pracownicy", "pracownik_id", () => SytaVo.SQL.Personel.Pracownik.pPracownik_lst(App.SQLConnection, null, 0, PS_Usr.UsrId, 0))
        {
        }
    }
}
