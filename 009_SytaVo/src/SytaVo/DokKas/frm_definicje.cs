using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The kinds of cash documents (main menu, pDokKasRodz_lst), each edited in frm_dok_kas_rodz_edit.
    /// </summary>
    public class frm_definicje : FormListaSiatka
    {
        public frm_definicje()
            : base("Kasa / Bank - definicje", "rodzaj_id", () => DokKasRodz.pDokKasRodz_lst(App.SQLConnection, null, 0))
        {
        }
    }
}
