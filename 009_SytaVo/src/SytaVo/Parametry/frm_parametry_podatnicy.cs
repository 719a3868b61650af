/*
 * Edits a taxpayer's name, NIP, PESEL and share of the company. The controls are kept in fields
 * because Zapisz passes their values straight to pFirmaPodatnik. That procedure takes Id by value
 * and reports no status.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.NFirma;

namespace SytaVo.Parametry
{
    /// <summary>A taxpayer's share in the company, through pFirmaPodatnik_lst / pFirmaPodatnik.</summary>
    public class frm_parametry_podatnicy : OknoEdycji
    {
        private readonly TextBox txt_nazwa, txt_nip, txt_pesel;
        private readonly NumericUpDown num_procent;
        public long Podatnik_id { get { return Id; } }

        public frm_parametry_podatnicy(long podatnik_id) : base("Podatnik", podatnik_id, "podatnik_id", null)
        {
            txt_nazwa = Tekst("Nazwa", "nazwa");
            txt_nip = Tekst("NIP", "nip");
            txt_pesel = Tekst("PESEL", "pesel");
            num_procent = Liczba("Udział %", "procent", 2);
        }

        protected override DataTable Lista() { return FirmaPodatnik.pFirmaPodatnik_lst(App.SQLConnection, null, Id); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Text is sent untrimmed. An exception from the procedure skips the next line, leaves
            // blad untouched and propagates to the caller of Zapisz.
            FirmaPodatnik.pFirmaPodatnik(App.SQLConnection, t, Id, txt_nazwa.Text, txt_nip.Text, txt_pesel.Text, num_procent.Value);
            blad = 0; // the procedure gives no status: coming back without an exception is success
        }
    }
}
