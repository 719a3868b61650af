using System;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// A letter of the correspondence register for a document (the sales, order and quotation
    /// lists and the sales editor): its kind (pKorespondencjaRodzaj_lst, the caller's at first), the
    /// document, its contractor and address, the date and the description, saved through pKorespondencja.
    /// </summary>
    public class frm_kores_edit : OknoEdycji
    {
        private readonly long _rodzaj_id, _dok_id, _kontrahent_id;
        private readonly Obiekt _doktyp;
        private readonly ComboBox cmb_rodzaj = Wybor("rodzaj_id");

        public frm_kores_edit(long korespondencja_id, long rodzaj_id, Obiekt doktyp, long dok_id, string symbol,
            long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres)
            : base("Korespondencja", korespondencja_id, "korespondencja_id", "pKorespondencja")
        {
            _rodzaj_id = rodzaj_id;
            _doktyp = doktyp;
            _dok_id = dok_id;
            _kontrahent_id = kontrahent_id;
            Pole("Rodzaj", "rodzaj_id", cmb_rodzaj);
            Tekst("Dokument").Text = symbol;
            Tekst("Kontrahent", "kontrahent_nazwa").Text = kontrahent_nazwa;
            Tekst("Adres", "kontrahent_adres").Text = kontrahent_adres;
            Pole("Data", "data", new DateTimePicker { Value = DateTime.Today });
            Tekst("Opis", "opis");
        }

        protected override object[] Parametry()
        {
            return new object[] { "@obiekt_id", (short)_doktyp, "@dokument_id", _dok_id,
                "@kontrahent_id", _kontrahent_id, "@usr_id", PS_Usr.UsrId };
        }

        protected override void Wczytaj()
        {
            cmb_rodzaj.DataSource = KorespondencjaRodzaj.pKorespondencjaRodzaj_lst(App.SQLConnection, null, 0);
            cmb_rodzaj.SelectedValue = _rodzaj_id;
            base.Wczytaj();
        }

        protected override System.Data.DataTable Lista() { return Korespondencja.pKorespondencja_lst(App.SQLConnection, null, Id, 0); }
    }
}
