using SytaVo.DokBank;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The kinds of cash documents (main menu, pDokKasRodz_lst) and, on the second tab, of bank
    /// documents (pDokBanRodz_lst); each is added and edited in frm_dok_kas_rodz_edit or
    /// frm_dok_bank_rodz_edit.
    /// </summary>
    public class frm_definicje : Definicje
    {
        public frm_definicje() : base("Kasa / Bank - definicje")
        {
            Dodaj("Rodzaje dokumentów kasowych", "rodzaj_id", () => DokKasRodz.pDokKasRodz_lst(App.SQLConnection, null, 0), id => new frm_dok_kas_rodz_edit(id));
            Dodaj("Rodzaje dokumentów bankowych", "rodzaj_id", () => DokBankRodz.pDokBanRodz_lst(App.SQLConnection, null, 0), id => new frm_dok_bank_rodz_edit(id));
        }
    }
}
