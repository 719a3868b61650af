/*
 * Edits a payment type: its symbol, name, number of days and EDI code, its kind flags, the
 * document kinds it may be used on, and a sort order for each of those kinds. All of these are
 * bound to columns, and loading and saving are left to OknoEdycji.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A payment type, through pPlatnoscTyp_lst / pPlatnoscTyp.</summary>
    public class frm_platnosc_typ_edit : OknoEdycji
    {
        public long Platnosc_typ_id { get { return Id; } }

        public frm_platnosc_typ_edit(long platnosc_typ_id) : base("Typ płatności", platnosc_typ_id, "platnosc_typ_id", "pPlatnoscTyp")
        {
            // The box is checked before any record is read, so a new payment type starts as
            // active.
            Znacznik("Aktywny", "aktywny").Checked = true;
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
            Liczba("Liczba dni", "il_dni");
            Tekst("Kod EDI", "edikod");
            Znacznik("Przelew", "czy_przelew");
            Znacznik("Inna", "czy_inne");
            Znacznik("Płatność zbiorcza", "czy_platzb");
            Znacznik("Zapłata", "czy_zaplata");
            Znacznik("Sprzedaż", "czy_dokspr");
            Znacznik("Zaliczka", "czy_dokspr_zal");
            Znacznik("Zakup", "czy_dokzak");
            Znacznik("Zamówienie", "czy_dokzao");
            Liczba("Kolejność: sprzedaż", "sort_dokspr");
            Liczba("Kolejność: zaliczka", "sort_dokspr_zal");
            Liczba("Kolejność: zakup", "sort_dokzak");
            Liczba("Kolejność: zamówienie", "sort_dokzao");
            // The height is set after all seventeen fields are added, giving the window a height
            // of 600 pixels.
            Height = 600;
        }

        protected override DataTable Lista() { return PlatnoscTyp.pPlatnoscTyp_lst(App.SQLConnection, null, Id); }
    }
}
