/*
 * Edits one correspondence kind through the base editor's generic path: each field below is bound
 * to its column, filled from the single row that Lista returns for an id above 0, and saved as
 * "@column" to pKorespondencjaRodzaj with "@rodzaj_id" going in and out.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>A kind of correspondence (its numbering and template), through pKorespondencjaRodzaj_lst / pKorespondencjaRodzaj.</summary>
    public class frm_kores_rodz_edit : OknoEdycji
    {
        /// <summary>
        /// After a committed save this holds the id the procedure wrote back; a failed save
        /// restores the previous one.
        /// </summary>
        public long Rodzaj_id { get { return Id; } }

        public frm_kores_rodz_edit(long rodzaj_id) : base("Rodzaj korespondencji", rodzaj_id, "rodzaj_id", "pKorespondencjaRodzaj")
        {
            Tekst("Nazwa", "nazwa");
            Znacznik("Przychodząca", "czy_in");
            Znacznik("Wychodząca", "czy_out");
            Tekst("Maska numeru", "maska");
            Tekst("Znak numeru", "numer_zn");
            Liczba("Długość numeru", "numer_dl");
            Liczba("Kolor", "kolor");
            Liczba("Kolejność", "sort");
            var tresc = Tekst("Treść", "tresc");
            tresc.Multiline = true;
            tresc.Height = 80;
            // Checked only as a new kind's default; for an existing kind Wczytaj overwrites it
            // when the row's aktywny is a bool.
            Znacznik("Aktywny", "aktywny").Checked = true;
        }

        protected override DataTable Lista() { return KorespondencjaRodzaj.pKorespondencjaRodzaj_lst(App.SQLConnection, null, Id); }
    }
}
