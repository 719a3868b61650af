/*
 * Edits one company bank account. The constructor binds each field to its column by name, and
 * Lista reads the row for Id. The procedure name goes to the base and Zapisz is not overridden
 * here, so the base does the saving.
 */
using System.Data;
using SytaVo.SQL.NFirma;

namespace SytaVo.Parametry
{
    /// <summary>A bank account of the company, through pFirmaBank_lst / pFirmaBank.</summary>
    public class frm_parametry_firma_bank_edit : OknoEdycji
    {
        public long Bank_id { get { return Id; } }

        public frm_parametry_firma_bank_edit(long bank_id) : base("Rachunek bankowy", bank_id, "bank_id", "pFirmaBank")
        {
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
            Tekst("Adres", "adres");
            Tekst("Konto", "konto");
            Tekst("Konto IBAN", "konto_iban");
            Znacznik("Główny", "czy_glowna");
            Tekst("Definicja wyciągu", "wyciag_def");
            Tekst("Procedura", "procedura");
        }

        protected override DataTable Lista() { return FirmaBank.pFirmaBank_lst(App.SQLConnection, null, Id); }
    }
}
