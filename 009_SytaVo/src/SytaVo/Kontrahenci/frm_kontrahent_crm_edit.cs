/*
 * Edits one contact entry whose contractor and parent entry are fixed at construction and sent as
 * @kontrahent_id and @crm_id_nad. Kind, type, subject and a multi-line description are bound to
 * columns.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// An entry of the contact history (CRM) of a contractor, or an answer to one (crm_id_nad),
    /// through pKontrahent_lst_CRM / pKontrahentCRM.
    /// </summary>
    public class frm_kontrahent_crm_edit : OknoEdycji
    {
        private readonly long _kontrahent_id, _crm_id_nad;

        public long CRM_id { get { return Id; } }

        /// <summary>
        /// The contractor's name only shapes the title, "Kontakt z " plus the name. The CRM list
        /// passes 0 as crm_id_nad for a new entry.
        /// </summary>
        public frm_kontrahent_crm_edit(long kontrahent_id, string kontrahent, long crm_id_nad, long crm_id) : base("Kontakt z " + kontrahent, crm_id, "crm_id", "pKontrahentCRM")
        {
            _kontrahent_id = kontrahent_id;
            _crm_id_nad = crm_id_nad;
            Liczba("Rodzaj (id)", "rodzaj_id");
            Liczba("Typ (id)", "typ_id");
            Tekst("Temat", "temat");
            var opis = Tekst("Opis", "opis");
            opis.Multiline = true;
            opis.Height = 120;
        }

        /// <summary>
        /// Reuses the list procedure with the entry id and contractor id, where the CRM list passes
        /// 0 for both.
        /// </summary>
        protected override DataTable Lista() { return Kontrahent.pKontrahent_lst_CRM(App.SQLConnection, null, Id, _kontrahent_id); }

        protected override object[] Parametry() { return new object[] { "@kontrahent_id", _kontrahent_id, "@crm_id_nad", _crm_id_nad }; }
    }
}
