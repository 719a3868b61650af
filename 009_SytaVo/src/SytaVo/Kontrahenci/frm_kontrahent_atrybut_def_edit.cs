/*
 * Binds a name text box and four check boxes to their columns, and Lista loads the definition for
 * the current Id.
 */
using System.Data;
using SytaVo.SQL.Kontrahenci;

namespace SytaVo.Kontrahenci
{
    /// <summary>A definition of an attribute of contractors, through pKontrahentAtrybutDef_lst / pKontrahentAtrybutDef.</summary>
    public class frm_kontrahent_atrybut_def_edit : OknoEdycji
    {
        public long Atrybut_id { get { return Id; } }

        public frm_kontrahent_atrybut_def_edit(long atrybut_id) : base("Atrybut kontrahentów", atrybut_id, "atrybut_id", "pKontrahentAtrybutDef")
        {
            Tekst("Nazwa", "nazwa");
            Znacznik("Słownik", "czy_slownik");
            // This is the only box that starts ticked, so a new definition is active unless the
            // user clears it.
            Znacznik("Aktywny", "czy_aktywny").Checked = true;
            Znacznik("Powielać", "czy_powielac");
            Znacznik("Dodawać automatycznie", "czy_add_auto");
        }

        protected override DataTable Lista() { return AtrybutDef.pKontrahentAtrybutDef_lst(App.SQLConnection, null, Id); }
    }
}
