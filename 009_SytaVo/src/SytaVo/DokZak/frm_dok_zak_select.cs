using SytaVo.Controls;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The choice of a purchase document: the purchase list with the given document selected;
    /// the choice is Wybrany_id once the window closes with OK.
    /// </summary>
    public class frm_dok_zak_select : FormListaSiatka
    {
        public frm_dok_zak_select(long dokzak_id)
            : base("Wybór dokumentu zakupu", "dokzak_id", () => SQL.DokZak.pDokZak_lst(App.SQLConnection, 0, PS_Usr.UsrId), true)
        {
            DokTyp = SQL.Obiekt.DokumentZakupu;
            Start_id = dokzak_id;
        }
    }
}
