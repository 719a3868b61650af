/*
 * A single text box is bound to the opis column, Lista loads the record for the current Id, and
 * Rodzaj_id hands that Id to the caller.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>A kind of contact history entries, through pKontrahentCRMRodz_lst / pKontrahentCRMRodz.</summary>
    public class frm_crm_rodzaj_edit : OknoEdycji
    {
        public long Rodzaj_id { get { return Id; } }

        public frm_crm_rodzaj_edit(long rodzaj_id) : base("Rodzaj kontaktu", rodzaj_id, "rodzaj_id", "pKontrahentCRMRodz")
        {
            Tekst("Opis", "opis");
        }

        protected override DataTable Lista() { return CRM_rodzaj.pKontrahentCRMRodz_lst(App.SQLConnection, null, Id); }
    }
}
