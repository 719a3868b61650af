using System.Data;
using System.Windows.Forms;
using SytaVo.SQL.Kontrahenci;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// A price of a goods (or of a kind of goods) for a contractor, through pKontrahentCennik_lst /
    /// pKontrahentCennik. The window it is opened from fixes its own side: the contractor of the
    /// contractor list, the goods of the goods list.
    /// </summary>
    public class frm_kontrahent_cennik_edit : OknoEdycji
    {
        public enum InvokerForm { Kontrahent, Indeks }

        private readonly DateTimePicker _od = new DateTimePicker(), _do = new DateTimePicker();

        public long Cennik_id { get { return Id; } }

        public frm_kontrahent_cennik_edit(InvokerForm invoker, long cennik_id, long kontrahent_id, long towar_id, long rodzaj_id) : base("Cennik kontrahenta", cennik_id, "cennik_id", "pKontrahentCennik")
        {
            var kontrahent = Liczba("Kontrahent (id)", "kontrahent_id");
            kontrahent.Value = kontrahent_id;
            kontrahent.Enabled = invoker != InvokerForm.Kontrahent;
            var towar = Liczba("Towar (id)", "towar_id");
            towar.Value = towar_id;
            towar.Enabled = invoker != InvokerForm.Indeks;
            Liczba("Rodzaj ceny (id)", "rodzaj_id").Value = rodzaj_id;
            Liczba("Rabat %", "rabat", 2);
            Liczba("Cena netto", "cenan", 2);
            Liczba("Cena brutto", "cenab", 2);
            Pole("Obowiązuje od", _od);
            Pole("Obowiązuje do", _do);
        }

        protected override DataTable Lista() { return Cennik.pKontrahentCennik_lst(App.SQLConnection, null, Id, 0L, 0L); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            if (Rekord != null && Rekord["okres_od"] is System.DateTime)
                _od.Value = (System.DateTime)Rekord["okres_od"];
            if (Rekord != null && Rekord["okres_do"] is System.DateTime)
                _do.Value = (System.DateTime)Rekord["okres_do"];
        }

        protected override object[] Parametry() { return new object[] { "@okres_od", _od.Value.Date, "@okres_do", _do.Value.Date }; }
    }
}
