/*
 * Edits the conversion of one source unit, given by jm_id, into a target unit picked from a list,
 * using a multiplier with six decimal places. Wczytaj binds the list of units before the record
 * loads, then copies the target and the multiplier by hand, because neither control has a column
 * name. Zapisz sends both through pJmPrzelicz.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Typy;

namespace SytaVo.Slowniki
{
    /// <summary>A conversion of a unit of measure into another, through pJmPrzelicz_lst / pJmPrzelicz.</summary>
    public class frm_przelicznik_edit : OknoEdycji
    {
        private readonly ComboBox _jm_na = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "symbol", ValueMember = "jm_id" };
        private readonly NumericUpDown _mnoznik;

        public long Jm_id { get; private set; }
        public long Przelicznik_id { get { return Id; } }

        public frm_przelicznik_edit(long jm_id, long przelicznik_id) : base("Przelicznik jednostki miary", przelicznik_id, "przelicznik_id", "pJmPrzelicz")
        {
            Jm_id = jm_id;
            Pole("Jednostka docelowa", _jm_na);
            _mnoznik = Liczba("Mnożnik", null, 6);
        }

        protected override DataTable Lista() { return Jm.pJmPrzelicz_lst(App.SQLConnection, null, Jm_id, Id); }

        protected override void Wczytaj()
        {
            _jm_na.DataSource = Jm.pJm_lst(App.SQLConnection, 0);
            base.Wczytaj();
            if (Rekord != null)
            {
                _jm_na.SelectedValue = L(Rekord, "jm_id_na");
                _mnoznik.Value = D(Rekord, "mnoznik");
            }
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Any target that is not a boxed long, including no selection, is sent as 0.
            Jm.pJmPrzelicz(App.SQLConnection, t, ref Id, Jm_id, _jm_na.SelectedValue is long ? (long)_jm_na.SelectedValue : 0, _mnoznik.Value, ref blad, ref info);
        }
    }
}
