using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    /// <summary>
    /// A quotation with its lines (pDokZaoWyc_lst_poz), opened from the quotation list and by the
    /// main window's handlers of the kind; the list reloads the quotation of ZaoWyc_id when it closes.
    /// The header editor and its save are in no file: the window shows the quotation's lines.
    /// </summary>
    public class frm_wyc_dok_zao_edit : FormListaSiatka
    {
        public long ZaoWyc_id { get; private set; }

        public frm_wyc_dok_zao_edit(long zaowyc_id, bool czy_podglad)
            : base("Wycena" + (czy_podglad ? " - podgląd" : ""), "zaowyc_poz_id", () => SQL.DokZaoWyc.pDokZaoWyc_lst_poz(App.SQLConnection, null, 0, Jeden(zaowyc_id)))
        {
            ZaoWyc_id = zaowyc_id;
            DokTyp = Obiekt.DokZaoRoboczo;
        }

        private static DDane Jeden(long id)
        {
            var d = new DDane();
            d.Add(id);
            return d;
        }
    }
}
