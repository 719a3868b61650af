/*
 * Edits an entry of one attribute. The attribute id is fixed at construction and used both to load
 * the entry and as the extra @atrybut_id pair, while name, order and the active flag are bound to
 * columns.
 */
using System.Data;
using SytaVo.SQL.Kontrahenci;

namespace SytaVo.Kontrahenci
{
    /// <summary>An entry of the dictionary of a contractors' attribute, through pKontrahentAtrybutDefPoz_lst / pKontrahentAtrybutDefPoz.</summary>
    public class frm_kontrahent_atrybut_def_poz_edit : OknoEdycji
    {
        private readonly long _atrybut_id;

        public long Atrybut_poz_id { get { return Id; } }

        public frm_kontrahent_atrybut_def_poz_edit(long atrybut_poz_id, long atrybut_id) : base("Pozycja atrybutu", atrybut_poz_id, "atrybut_poz_id", "pKontrahentAtrybutDefPoz")
        {
            _atrybut_id = atrybut_id;
            Tekst("Nazwa", "nazwa");
            Liczba("Kolejność", "sort");
            // Starts ticked, so a new entry is active unless cleared.
            Znacznik("Aktywna", "czy_aktywny").Checked = true;
        }

        /// <summary>
        /// The attribute id comes before the entry id in this call.
        /// </summary>
        protected override DataTable Lista() { return AtrybutDefPoz.pKontrahentAtrybutDefPoz_lst(App.SQLConnection, null, _atrybut_id, Id); }

        protected override object[] Parametry() { return new object[] { "@atrybut_id", _atrybut_id }; }
    }
}
