using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZad
{
    /// <summary>
    /// A supplier order (pDokZad_lst), opened by the main window's handlers of the kind and from the
    /// order and quotation lists for their chosen documents. The editor of its lines and its save
    /// are in no file, nor a procedure for them: the window shows the order.
    /// </summary>
    public class frm_dok_zad_edit : FormListaSiatka
    {
        public frm_dok_zad_edit(long dokzad_id, long dokzad_id_copy, bool czy_podglad, DDane dok_ids, Obiekt doktyp)
            : base("Zamówienie do dostawcy" + (czy_podglad ? " - podgląd" : ""), "dokzad_id", () => DokZadLst.pDokZad_lst(App.SQLConnection, dokzad_id > 0 ? dokzad_id : dokzad_id_copy, PS_Usr.UsrId))
        {
            DokTyp = Obiekt.DokZad;
            Start_id = dokzad_id;
        }
    }
}
