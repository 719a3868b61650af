using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokZad
{
    /// <summary>
    /// The list of tasks (main menu): opens the task editor and its preview through the main
    /// window's handlers of the kind.
    /// </summary>
    public class frm_dok_zad_lista : FormListaSiatka
    {
        public frm_dok_zad_lista()
            : base("Zadania", "dokzad_id", () => DokZadLst.pDokZad_lst(App.SQLConnection, 0, PS_Usr.UsrId))
        {
            DokTyp = Obiekt.DokZad;
            Edycja = id => App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokZad, id);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokZad, id);
        }
    }
}
