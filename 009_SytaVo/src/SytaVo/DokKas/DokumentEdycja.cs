using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The plain editor of a cash or bank document of a report: its kind, day, contractor, the
    /// other side's bank account or cash desk (for the kinds that move money between them), amount
    /// and description.
    /// In preview (OknoEdycji's) nothing is changed or saved. The kinds, the accounts and the saving
    /// are the document's own.
    /// </summary>
    public abstract class DokumentEdycja : OknoEdycji
    {
        protected readonly ComboBox cmb_rodzaj = Wybor("rodzaj_id"), cmb_konto;
        protected readonly DateTimePicker dtp_data;
        protected readonly ComboKontrahent cmb_kontrahent = new ComboKontrahent();
        protected readonly NumericUpDown num_kwota;
        protected readonly TextBox txt_opis;
        private readonly long _raport_id, _kontrahent_id;

        protected DokumentEdycja(string tytul, long id, long raport_id, string konto, string konto_nazwa, long kontrahent_id, bool czy_podglad)
            : base(tytul, id, czy_podglad)
        {
            _raport_id = raport_id;
            _kontrahent_id = kontrahent_id;
            Pole("Rodzaj", "rodzaj_id", cmb_rodzaj);
            dtp_data = Pole("Data", "data", new DateTimePicker());
            Pole("Kontrahent", cmb_kontrahent);
            cmb_konto = Pole(konto_nazwa, konto, Wybor(konto));
            num_kwota = Liczba("Kwota", "kwota", 2);
            txt_opis = Tekst("Opis", "opis");
        }

        /// <summary>The kinds of the document.</summary>
        protected abstract DataTable Rodzaje();

        /// <summary>The bank accounts or cash desks of the other side.</summary>
        protected abstract DataTable Konta();

        protected override void Wczytaj()
        {
            cmb_rodzaj.DataSource = Rodzaje();
            cmb_konto.DataSource = Konta();
            cmb_konto.SelectedIndex = -1;
            base.Wczytaj();
            cmb_kontrahent.SelectedItemID = Rekord != null ? L(Rekord, "kontrahent_id") : _kontrahent_id;
        }


        protected long Raport_id { get { return _raport_id > 0 ? _raport_id : L(Rekord, "raport_id"); } }

        protected string Kontrahent_nazwa { get { return cmb_kontrahent.SelectedItem != null ? cmb_kontrahent.SelectedItem.Nazwa : cmb_kontrahent.Text; } }

        protected string Kontrahent_adres
        {
            get { return cmb_kontrahent.SelectedItem != null ? cmb_kontrahent.SelectedItem.AdresCaly1Linia : S(Rekord, "kontrahent_adres"); }
        }
    }
}
