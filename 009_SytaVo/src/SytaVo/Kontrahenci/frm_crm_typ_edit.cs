/*
 * A single text box is bound to the nazwa column, Lista loads the record for the current Id, and
 * Typ_id hands that Id to the caller.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>A type of contact history entries, through pKontrahentCRMTyp_lst / pKontrahentCRMTyp.</summary>
    public class frm_crm_typ_edit : OknoEdycji
    {
        public long Typ_id { get { return Id; } }

        public frm_crm_typ_edit(long typ_id) : base("Typ kontaktu", typ_id, "typ_id", "pKontrahentCRMTyp")
        {
            Tekst("Nazwa", "nazwa");
        }

        protected override DataTable Lista() { return CRM_typ.pKontrahentCRMTyp_lst(App.SQLConnection, null, Id); }
    }
}
