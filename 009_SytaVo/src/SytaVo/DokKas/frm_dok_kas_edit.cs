using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// A cash document with its lines (pDokKasRap_lst_poz); opened by the main window's handlers of
    /// the kind, for edit or preview.
    /// </summary>
    public class frm_dok_kas_edit : FormListaSiatka
    {
        public frm_dok_kas_edit(long dokkas_id, long raport_id, long kasa_id, long kontrahent_id, bool czy_podglad)
            : base("Dokument kasowy" + (czy_podglad ? " - podgląd" : ""), "dokkas_id", () => SQL.DokKas.pDokKasRap_lst_poz(App.SQLConnection, dokkas_id))
        {
            Start_id = dokkas_id;
        }
    }
}
