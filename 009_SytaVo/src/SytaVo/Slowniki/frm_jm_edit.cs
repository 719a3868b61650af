/*
 * Edits a unit of measure: its symbol, name and precision, plus six check boxes for the kinds of
 * quantity it measures, each bound to its column. Only the list read by id through pJm_lst is
 * given here; loading and saving are left to OknoEdycji.
 */
using System.Data;
using SytaVo.SQL.Typy;

namespace SytaVo.Slowniki
{
    /// <summary>A unit of measure, through pJm_lst / pJm.</summary>
    public class frm_jm_edit : OknoEdycji
    {
        public long Jm_id { get { return Id; } }

        public frm_jm_edit(long jm_id) : base("Jednostka miary", jm_id, "jm_id", "pJm")
        {
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
            Liczba("Precyzja", "precyzja");
            Znacznik("Ilość", "czy_ilosc");
            Znacznik("Masa", "czy_masa");
            Znacznik("Długość", "czy_dlugosc");
            Znacznik("Pole", "czy_pole");
            Znacznik("Objętość", "objetosc");
            Znacznik("Czas", "czy_czas");
        }

        protected override DataTable Lista() { return Jm.pJm_lst(App.SQLConnection, Id); }
    }
}
