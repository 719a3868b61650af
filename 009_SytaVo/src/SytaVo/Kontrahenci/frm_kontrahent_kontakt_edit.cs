/*
 * Edits one contact person of a contractor fixed at construction, with five text boxes bound to
 * their columns.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>A contractor's contact person, through pKontrahentKontakt_lst / pKontrahentKontakt.</summary>
    public class frm_kontrahent_kontakt_edit : OknoEdycji
    {
        private readonly long _kontrahent_id;
        public long Kontakt_id { get { return Id; } }

        public frm_kontrahent_kontakt_edit(long kontakt_id, long kontrahent_id) : base("Kontakt", kontakt_id, "kontakt_id", "pKontrahentKontakt")
        {
            _kontrahent_id = kontrahent_id;
            Tekst("Osoba", "kontakt");
            Tekst("Stanowisko", "stanowisko");
            Tekst("Telefon", "telefon");
            Tekst("E-mail", "email");
            Tekst("Opis", "opis");
        }

        protected override DataTable Lista()
        {
            // Loads through the generic Procedura.Lista, naming the procedure and passing
            // @-name/value pairs, with the contact id first.
            return Procedura.Lista(App.SQLConnection, null, "pKontrahentKontakt_lst", "@kontakt_id", Id, "@kontrahent_id", _kontrahent_id);
        }

        protected override object[] Parametry()
        {
            // Besides the contractor id, the extra pairs carry the current user's id as @usr_id
            // and name as @usr_ins.
            return new object[] { "@kontrahent_id", _kontrahent_id, "@usr_id", PS_Usr.UsrId, "@usr_ins", PS_Usr.Nazwa };
        }
    }
}
