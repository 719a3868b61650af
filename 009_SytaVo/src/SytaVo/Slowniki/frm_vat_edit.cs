/*
 * Edits a VAT rate: its code, name, percentage, fiscal code and KSeF code, bound to columns. The
 * record is read by id through the generic Procedura.Lista call to pVat_lst, the same call the VAT
 * tab uses.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A VAT rate (dbo.Vat, as StawkiVAT reads it), through pVat_lst / pVat.</summary>
    public class frm_vat_edit : OknoEdycji
    {
        public long Vat_id { get { return Id; } }

        public frm_vat_edit(long vat_id) : base("Stawka VAT", vat_id, "vat_id", "pVat")
        {
            Tekst("Kod", "kod");
            Tekst("Nazwa", "nazwa");
            Liczba("Stawka %", "vat_prc");
            Tekst("Kod fiskalny", "kod_fis");
            Tekst("Kod KSeF", "kod_ksef");
        }

        protected override DataTable Lista() { return Procedura.Lista(App.SQLConnection, null, "pVat_lst", "@vat_id", Id); }
    }
}
