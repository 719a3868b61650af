/*
 * Edits one account of a contractor whose id is fixed at construction. That id narrows the lookup
 * in Lista and goes out as @kontrahent_id, while bank and account number are bound to columns.
 */
using System.Data;
using SytaVo.SQL.Kontrahenci;

namespace SytaVo.Kontrahenci
{
    /// <summary>A bank account of a contractor, through pKontrahentBank_lst / pKontrahentBank.</summary>
    public class frm_kontrahent_bank_edit : OknoEdycji
    {
        private readonly long _kontrahent_id;

        public long Kontrahent_bank_id { get { return Id; } }

        public frm_kontrahent_bank_edit(long kontrahent_bank_id, long kontrahent_id) : base("Rachunek bankowy", kontrahent_bank_id, "kontrahent_bank_id", "pKontrahentBank")
        {
            _kontrahent_id = kontrahent_id;
            Tekst("Bank", "bank");
            Tekst("Numer rachunku", "nr_konta");
        }

        /// <summary>
        /// Here the entry id comes first and the contractor id second, the reverse of the
        /// attribute-entry form's order.
        /// </summary>
        protected override DataTable Lista() { return Bank.pKontrahentBank_lst(App.SQLConnection, null, Id, _kontrahent_id); }

        protected override object[] Parametry() { return new object[] { "@kontrahent_id", _kontrahent_id }; }
    }
}
