/*
 * Edits one contractor through sixteen text boxes created without column names. Wczytaj reads the
 * record into them and keeps the row. Zapisz sends every parameter of pKontrahent, taking the
 * shown values from the boxes and all others from the kept row. The GUS button overwrites the
 * name, REGON and address parts, and SetNip changes the NIP only while the id is 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// A contractor: read through pKontrahent_lst, saved through pKontrahent. Fields that the
    /// window does not show go back as they were read.
    /// </summary>
    public class frm_kontrahent_edit : OknoEdycji
    {
        /// <summary>
        /// Not readonly: Zapisz replaces it with the id pKontrahent writes back, which
        /// Kontrahent_id then reports and which stops SetNip.
        /// </summary>
        private long _kontrahent_id;
        private readonly long _rodzaj_id;
        /// <summary>
        /// The row Wczytaj read; it stays null for a new contractor, and Zapisz tells the two cases
        /// apart by it.
        /// </summary>
        private DataRow _r;
        public long Kontrahent_id { get { return _kontrahent_id; } }

        private readonly TextBox txt_symbol, txt_nazwa, txt_nip, txt_pesel, txt_regon, txt_adres, txt_miejscowosc, txt_ulica, txt_nrdom, txt_nrlokal, txt_kodpoczt, txt_poczta, txt_telefon, txt_email, txt_iban, txt_opis;

        /// <summary>
        /// No key column or procedure goes to the base; Wczytaj and Zapisz below do the loading and
        /// saving.
        /// </summary>
        public frm_kontrahent_edit(long rodzaj_id, long kontrahent_id) : base("Kontrahent", kontrahent_id, null, null)
        {
            _rodzaj_id = rodzaj_id;
            _kontrahent_id = kontrahent_id;
            txt_symbol = Tekst("Symbol");
            txt_nazwa = Tekst("Nazwa");
            txt_nip = Tekst("NIP");
            txt_pesel = Tekst("PESEL");
            txt_regon = Tekst("REGON");
            txt_adres = Tekst("Adres");
            txt_miejscowosc = Tekst("Miejscowość");
            txt_ulica = Tekst("Ulica");
            txt_nrdom = Tekst("Nr domu");
            txt_nrlokal = Tekst("Nr lokalu");
            txt_kodpoczt = Tekst("Kod pocztowy");
            txt_poczta = Tekst("Poczta");
            txt_telefon = Tekst("Telefon");
            txt_email = Tekst("E-mail");
            txt_iban = Tekst("Nr konta");
            txt_opis = Tekst("Opis");
            Pole("", new Button { Text = "Pobierz z GUS" }).Click += delegate { PobierzGUS(); };
            Height = 590;
        }

        /// <summary>Fills the name, REGON and address from the REGON register (GUS BIR) by the NIP or REGON.</summary>
        private void PobierzGUS()
        {
            GUS.UslugaBIR.BIRHelperResult r = GUS.UslugaBIR.BIRHelper.Get(this, txt_nip.Text, txt_regon.Text);
            if (r == null)
                return;
            // On a failed lookup the error is reported and no field changes.
            if (r.Exception != null)
            {
                App.OnError(this, "pobierania danych z GUS", r.Exception);
                return;
            }
            // Address, NIP, PESEL, phone and e-mail are left alone; the other fields are replaced
            // with whatever the lookup returned.
            txt_nazwa.Text = r.Nazwa;
            txt_regon.Text = r.Regon;
            txt_miejscowosc.Text = r.AdrMiejscowosc;
            txt_ulica.Text = r.AdrUlica;
            txt_nrdom.Text = r.AdrNrDomu;
            txt_nrlokal.Text = r.AdrNrLokalu;
            txt_kodpoczt.Text = r.Kodpoczt;
            txt_poczta.Text = r.Poczta;
        }

        /// <summary>A new contractor prefilled from a document's header.</summary>
        public frm_kontrahent_edit(string symbol, string nazwa, string nip, string pesel, string adres) : this(0, 0)
        {
            // The id 0 from this(0, 0) makes Wczytaj return without reading, so these values are
            // not overwritten.
            txt_symbol.Text = symbol;
            txt_nazwa.Text = nazwa;
            txt_nip.Text = nip;
            txt_pesel.Text = pesel;
            txt_adres.Text = adres;
        }

        public void SetNip(string nip)
        {
            if (_kontrahent_id == 0)
                txt_nip.Text = nip;
        }

        protected override void Wczytaj()
        {
            // Zero or negative means a new contractor: the boxes keep their text and _r stays
            // null.
            if (_kontrahent_id <= 0)
                return;
            string pole = "", info = "";
            _r = Wiersz(SytaVo.SQL.Kontrahent.pKontrahent_lst(App.SQLConnection, _kontrahent_id, "", 0, PS_Usr.UsrId, null, ref pole, ref info));
            if (_r == null)
                throw new ArgumentOutOfRangeException("Procedura pKontrahent_lst nie zwróciła kontrahenta " + _kontrahent_id);
            txt_symbol.Text = S(_r, "symbol");
            txt_nazwa.Text = S(_r, "nazwa");
            txt_nip.Text = S(_r, "nip");
            txt_pesel.Text = S(_r, "pesel");
            txt_regon.Text = S(_r, "regon");
            txt_adres.Text = S(_r, "adres");
            txt_miejscowosc.Text = S(_r, "miejscowosc");
            txt_ulica.Text = S(_r, "ulica");
            txt_nrdom.Text = S(_r, "nrdom");
            txt_nrlokal.Text = S(_r, "nrlokal");
            txt_kodpoczt.Text = S(_r, "kodpoczt");
            txt_poczta.Text = S(_r, "poczta");
            // Phone, e-mail and the account box come from kontel, konemail and nr_konta, the same
            // slots Zapisz fills from those boxes.
            txt_telefon.Text = S(_r, "kontel");
            txt_email.Text = S(_r, "konemail");
            txt_iban.Text = S(_r, "nr_konta");
            txt_opis.Text = S(_r, "opis");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // For a new contractor the row comes from a fresh DataTable with no columns, so both
            // Columns.Contains checks below fail and dokument_data and odp go as null.
            DataRow r = _r ?? new DataTable().NewRow();
            long id = _kontrahent_id;
            DateTime? dokument_data = r.Table.Columns.Contains("dokument_data") && r["dokument_data"] is DateTime ? (DateTime?)r["dokument_data"] : null;
            // For example, a kept row with odp = DBNull gives null, and a stored value gives that
            // number.
            long? odp = r.Table.Columns.Contains("odp") && r["odp"] != DBNull.Value ? (long?)L(r, "odp") : null;
            // Arguments are positional. The kind is the constructor's rodzaj_id only for a new
            // contractor; an existing one keeps the rodzaj_id of its row. The account box follows
            // the row's bank and iban, which are sent back as read.
            SytaVo.SQL.Kontrahent.pKontrahent(App.SQLConnection, t, ref id,
                _r == null ? _rodzaj_id : L(r, "rodzaj_id"), L(r, "platnik_id"), L(r, "nabywca_id"), L(r, "grupa_vat_id"), L(r, "handlowiec_id"),
                txt_symbol.Text, txt_nazwa.Text, S(r, "nazwisko"), S(r, "imie"), txt_adres.Text, B(r, "czy_adres_edit"),
                S(r, "wojewodztwo"), S(r, "powiat"), S(r, "gmina"), txt_miejscowosc.Text, txt_ulica.Text, txt_nrdom.Text, txt_nrlokal.Text,
                txt_kodpoczt.Text, txt_poczta.Text, txt_regon.Text, L(r, "kraj_id"), txt_nip.Text, txt_pesel.Text, S(r, "gln"),
                S(r, "dokument_typ"), S(r, "dokument_numer"), dokument_data, S(r, "dokument_wyd"), S(r, "krs"),
                B(r, "czy_rolnik"), B(r, "czy_detal"), B(r, "czy_mk"), L(r, "platnosc_typ_id"), L(r, "platnosc_typ_id_s"), D(r, "platnosc_skonto"),
                B(r, "czy_platzb"), S(r, "bank"), S(r, "iban"), txt_iban.Text, txt_telefon.Text, S(r, "konfax"), txt_email.Text, S(r, "konwww"),
                B(r, "czy_email_dok"), D(r, "kredyt"), D(r, "rabat"), L(r, "cennik_rodzaj_id"), txt_opis.Text, B(r, "czy_opis_fv"), S(r, "konto"),
                B(r, "blokada"), L(r, "waluta_id"), S(r, "rola"), S(r, "idwew"), S(r, "nreori"), S(r, "nrklienta"), S(r, "kodkraju"), S(r, "nrid"), odp,
                PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
            // The id written back by pKontrahent becomes the form's id for Kontrahent_id and
            // SetNip.
            _kontrahent_id = id;
        }
    }
}
