/*
 * Edits one note used on documents: a symbol, a text, and five flags for the document areas it
 * applies to, tied to a contractor when kontrahent_id is not 0. Lista reads the note by Id and
 * contractor. Zapisz sends the fields through pDokOpis with the transaction it is handed, and
 * takes the procedure's id back into Id.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Dok;

namespace SytaVo
{
    /// <summary>
    /// A note kept for documents (of a contractor when one is given), through pDokOpis_lst / pDokOpis.
    /// A new note is marked for the kind of document it is opened from.
    /// </summary>
    public class frm_dokopis_edit : OknoEdycji
    {
        private readonly long _kontrahent_id;
        private readonly TextBox _opis, _tresc;
        private readonly CheckBox _spr, _zak, _mag, _kas, _ban;

        public long Opis_id { get { return Id; } }

        public frm_dokopis_edit(long opis_id, string opis, long kontrahent_id, string kontrahent, Obiekt obiekt) : base("Opis dokumentu", opis_id, "opis_id", "pDokOpis")
        {
            _kontrahent_id = kontrahent_id;
            // A kontrahent_id of 0 shows no contractor line. That same 0 is passed to both the
            // read and the save.
            if (kontrahent_id != 0)
                Pole("Kontrahent", new Label { Text = kontrahent, AutoSize = true });
            _opis = Tekst("Symbol", "opis");
            _opis.Text = opis;
            _tresc = Tekst("Treść", "tresc");
            _tresc.Multiline = true;
            _tresc.Height = 80;
            _spr = Znacznik("Sprzedaż", "czy_spr");
            _zak = Znacznik("Zakup", "czy_zak");
            _mag = Znacznik("Magazyn", "czy_mag");
            _kas = Znacznik("Kasa", "czy_kas");
            _ban = Znacznik("Bank", "czy_ban");
            // At most one flag starts checked, the one matching obiekt. For any other obiekt none
            // is checked.
            _spr.Checked = obiekt == Obiekt.DokSpr;
            _zak.Checked = obiekt == Obiekt.DokZak;
            _mag.Checked = obiekt == Obiekt.DokMag;
            _kas.Checked = obiekt == Obiekt.DokKas;
            _ban.Checked = obiekt == Obiekt.DokBank;
        }

        protected override DataTable Lista() { return DokOpis.pDokOpis_lst(App.SQLConnection, null, Id, 0, _kontrahent_id); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Id goes by reference, so the value the procedure leaves there is what Opis_id
            // returns afterwards.
            DokOpis.pDokOpis(App.SQLConnection, t, ref Id, _opis.Text, _tresc.Text, _kontrahent_id, _spr.Checked, _zak.Checked, _mag.Checked, _kas.Checked, _ban.Checked, ref blad, ref info);
        }
    }
}
