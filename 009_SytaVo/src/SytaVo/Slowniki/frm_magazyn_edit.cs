/*
 * Edits a warehouse: its active flag, symbol, name and account, plus five check boxes for what the
 * warehouse holds and allows, each bound to its column; the record is read by id through
 * pMagazyn_lst.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A warehouse, through pMagazyn_lst / pMagazyn.</summary>
    public class frm_magazyn_edit : OknoEdycji
    {
        public long Magazyn_id { get { return Id; } }

        public frm_magazyn_edit(long magazyn_id) : base("Magazyn", magazyn_id, "magazyn_id", "pMagazyn")
        {
            // The box is checked in the constructor, so a new warehouse starts as active.
            Znacznik("Aktywny", "aktywny").Checked = true;
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
            Tekst("Konto", "konto");
            Znacznik("Magazyn materiałów", "czy_magmat");
            Znacznik("Magazyn produkcji", "czy_magprd");
            Znacznik("Magazyn wyrobów", "czy_magwyr");
            Znacznik("Dodawanie partii", "czy_partia_add");
            Znacznik("Pozabilansowy", "czy_pozabil");
        }

        protected override DataTable Lista() { return Magazyn.pMagazyn_lst(App.SQLConnection, Id); }
    }
}
