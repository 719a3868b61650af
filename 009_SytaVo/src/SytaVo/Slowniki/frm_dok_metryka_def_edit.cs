/*
 * Edits one classification definition for a kind of document, tied to an owning object type and a
 * kind id that the caller gives. Wczytaj fills the dictionary list first and then lets OknoEdycji
 * load the record. Zapisz sends every field through pDokMetrykaDef inside the transaction it is
 * given.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Dok;

namespace SytaVo.Slowniki
{
    /// <summary>A definition of the classification of one kind of document (its dictionary), through pDokMetrykaDef_lst / pDokMetrykaDef.</summary>
    public class frm_dok_metryka_def_edit : OknoEdycji
    {
        private readonly Obiekt _obiekt_nad;
        private readonly long _rodzaj_id;
        private readonly ComboBox _slownik = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = "slownik_id" };
        private readonly TextBox _nazwa, _opis, _symbol, _maska, _wartosc;

        public long MetrykaDef_id { get { return Id; } }

        public frm_dok_metryka_def_edit(Obiekt obiekt_nad, long rodzaj_id, long metryka_def_id) : base("Metryka", metryka_def_id, "metryka_def_id", "pDokMetrykaDef")
        {
            _obiekt_nad = obiekt_nad;
            _rodzaj_id = rodzaj_id;
            Pole("Słownik", _slownik);
            _nazwa = Tekst("Nazwa", "nazwa");
            _opis = Tekst("Opis", "opis");
            _symbol = Tekst("Symbol", "symbol");
            _maska = Tekst("Maska", "maska");
            _wartosc = Tekst("Wartość", "wartosc");
        }

        protected override DataTable Lista() { return DokMetrykaDef.pDokMetrykaDef_lst(App.SQLConnection, null, Id, (short)_obiekt_nad, _rodzaj_id); }

        protected override void Wczytaj()
        {
            // The list must be bound before the record's slownik_id is selected below, so that the
            // value can be matched to an item.
            _slownik.DataSource = Slownik.pSlownik_lst(App.SQLConnection, null, 0);
            base.Wczytaj();
            if (Rekord != null)
                _slownik.SelectedValue = L(Rekord, "slownik_id");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Any selection that is not a boxed long, including no selection, is sent as 0.
            DokMetrykaDef.pDokMetrykaDef(App.SQLConnection, t, ref Id, (int)_obiekt_nad, _rodzaj_id, _slownik.SelectedValue is long ? (long)_slownik.SelectedValue : 0,
                _nazwa.Text, _opis.Text, _symbol.Text, _maska.Text, _wartosc.Text, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
