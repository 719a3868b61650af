/*
 * Edits one entry of the dictionary given by slownik_id: its name, account and active flag. The
 * list is read by entry id and dictionary id, and Zapisz sends the fields together with the
 * dictionary id through pSlownikPoz.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>An entry of a user dictionary, through pSlownikPoz_lst / pSlownikPoz.</summary>
    public class frm_slownik_poz_edit : OknoEdycji
    {
        private readonly TextBox _nazwa, _konto;
        private readonly CheckBox _aktywny;

        public long Slownik_id { get; private set; }
        public long Slownik_poz_id { get { return Id; } }

        public frm_slownik_poz_edit(long slownik_id, long slownik_poz_id) : base("Pozycja słownika", slownik_poz_id, "slownik_poz_id", "pSlownikPoz")
        {
            Slownik_id = slownik_id;
            _nazwa = Tekst("Nazwa", "nazwa");
            _konto = Tekst("Konto", "konto");
            _aktywny = Znacznik("Aktywny", "czy_aktywny");
            // The box is checked before any record is read, so a new entry starts as active.
            _aktywny.Checked = true;
        }

        protected override DataTable Lista() { return SlownikPoz.pSlownikPoz_lst(App.SQLConnection, null, Id, Slownik_id); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            SlownikPoz.pSlownikPoz(App.SQLConnection, t, ref Id, Slownik_id, _nazwa.Text, _konto.Text, _aktywny.Checked, ref blad, ref info);
        }
    }
}
