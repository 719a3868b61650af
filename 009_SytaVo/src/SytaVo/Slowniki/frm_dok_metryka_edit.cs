/*
 * Edits one classification entry of a document, given by the owning object type and the document
 * header id. The combo box lists only the dictionary entries that pDokMetrykaGetSlownik returns
 * for that document. Each of those rows carries its metryka_def_id and slownik_uid, and Zapisz
 * takes both from the selected row rather than from separate fields.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Dok;

namespace SytaVo.Slowniki
{
    /// <summary>
    /// An entry of the classification of a document: one of the dictionary entries that its kind
    /// allows (pDokMetrykaGetSlownik) with a text, a note and a number, through pDokMetryka_lst / pDokMetryka.
    /// </summary>
    public class frm_dok_metryka_edit : OknoEdycji
    {
        private readonly Obiekt _obiekt_nad;
        private readonly long _doknag_id;
        private readonly ComboBox _slownik = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = "slownik_uid" };
        private readonly TextBox _tekst, _opis;
        private readonly NumericUpDown _liczba;

        public long Metryka_id { get { return Id; } }

        public frm_dok_metryka_edit(long metryka_id, Obiekt obiekt_nad, long doknag_id) : base("Metryka dokumentu", metryka_id, "metryka_id", "pDokMetryka")
        {
            _obiekt_nad = obiekt_nad;
            _doknag_id = doknag_id;
            Pole("Pozycja słownika", _slownik);
            _tekst = Tekst("Tekst", "tekst");
            _opis = Tekst("Opis", "opis");
            _liczba = Liczba("Liczba", "liczba", 2);
        }

        protected override DataTable Lista() { return DokMetryka.pDokMetryka_lst(App.SQLConnection, null, Id, (int)_obiekt_nad, _doknag_id).Tables[0]; }

        protected override void Wczytaj()
        {
            // The list is filled before base.Wczytaj so that the stored slownik_uid can be
            // selected once the record is read.
            _slownik.DataSource = DokMetryka.pDokMetrykaGetSlownik(App.SQLConnection, null, (long)_obiekt_nad, _doknag_id);
            base.Wczytaj();
            if (Rekord != null)
                _slownik.SelectedValue = L(Rekord, "slownik_uid");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // With nothing selected, both ids are sent as 0. Otherwise the definition id and the
            // entry id are read from the same selected row, so they belong together.
            var poz = _slownik.SelectedItem as DataRowView;
            DokMetryka.pDokMetryka(App.SQLConnection, t, ref Id, (int)_obiekt_nad, _doknag_id, poz != null ? L(poz.Row, "metryka_def_id") : 0,
                poz != null ? L(poz.Row, "slownik_uid") : 0, _tekst.Text, _opis.Text, _liczba.Value, 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
