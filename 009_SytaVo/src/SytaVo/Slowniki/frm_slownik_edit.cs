/*
 * Edits a user dictionary: the object id it belongs to, its name, whether its entries come from an
 * SQL query, and that query. The controls are bound to columns for loading, while Zapisz reads
 * them and calls pSlownik itself.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A user dictionary (its entries kept by hand or given by an SQL query), through pSlownik_lst / pSlownik.</summary>
    public class frm_slownik_edit : OknoEdycji
    {
        private readonly TextBox _nazwa, _sqlexe;
        private readonly CheckBox _czy_sql;
        private readonly NumericUpDown _obiekt;

        public long Slownik_id { get { return Id; } }

        public frm_slownik_edit(long slownik_id) : base("Słownik", slownik_id, "slownik_id", "pSlownik")
        {
            _obiekt = Liczba("Obiekt", "obiekt_id");
            _nazwa = Tekst("Nazwa", "nazwa");
            _czy_sql = Znacznik("Zapytanie SQL", "czy_sql");
            _sqlexe = Tekst("SQL", "sqlexe");
        }

        protected override DataTable Lista() { return Slownik.pSlownik_lst(App.SQLConnection, null, Id); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // The query text is sent whether or not the SQL box is checked, and the object number
            // is cast to long from its decimal value.
            Slownik.pSlownik(App.SQLConnection, t, ref Id, _nazwa.Text, _czy_sql.Checked, _sqlexe.Text, (long)_obiekt.Value, ref blad, ref info);
        }
    }
}
