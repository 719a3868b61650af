/*
 * Edits one attribute of a set of contractor groups. The set number is fixed at construction,
 * selects the record in Lista and goes out as @numer, while name and weight are bound to columns.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// An attribute of contractor groups (first or second set, numer), through
    /// pKontrahentGrupaAtr_lst / pKontrahentGrupaAtr.
    /// </summary>
    public class frm_kontrahent_grp_atr_edit : OknoEdycji
    {
        private readonly short _numer;

        public long Atrybut_id { get { return Id; } }

        /// <summary>
        /// The number also ends the title, for example "Atrybut grupy 2".
        /// </summary>
        public frm_kontrahent_grp_atr_edit(long atrybut_id, short numer) : base("Atrybut grupy " + numer, atrybut_id, "atrybut_id", "pKontrahentGrupaAtr")
        {
            _numer = numer;
            Tekst("Nazwa", "nazwa");
            Liczba("Waga", "waga");
        }

        protected override DataTable Lista() { return KontrahentGrupaAtrybut.pKontrahentGrupaAtr_lst(App.SQLConnection, null, _numer, Id); }

        protected override object[] Parametry() { return new object[] { "@numer", _numer }; }
    }
}
