using System.Data;
using SytaVo.SQL.Kontrahenci;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// The kinds of purchase and sale documents, their booking kinds and registers that a
    /// contractor's documents take by default, through pKontrahentTypKsi_lst / pKontrahentTypKsi.
    /// </summary>
    public class frm_kontrahent_typ_ksi_edit : OknoEdycji
    {
        public frm_kontrahent_typ_ksi_edit(long kontrahent_id) : base("Typy księgowania kontrahenta", kontrahent_id, "kontrahent_id", "pKontrahentTypKsi")
        {
            Liczba("Typ zakupu (id)", "zak_typ_id");
            Liczba("Typ księgowania zakupu (id)", "zak_typ_ksi_id");
            Liczba("Rejestr zakupu (id)", "zak_typ_rej_id");
            Liczba("Typ sprzedaży (id)", "spr_typ_id");
            Liczba("Typ księgowania sprzedaży (id)", "spr_typ_ksi_id");
            Liczba("Rejestr sprzedaży (id)", "spr_typ_rej_id");
        }

        protected override DataTable Lista() { return TypKsi.pKontrahentTypKsi_lst(App.SQLConnection, null, Id); }
    }
}
