/*
 * Edits a country: its symbol and name, the EU and active flags, and three code fields, each bound
 * to its column; the record is read by id through pKraj_lst.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A country, through pKraj_lst / pKraj.</summary>
    public class frm_kraj_edit : OknoEdycji
    {
        public long Kraj_id { get { return Id; } }

        public frm_kraj_edit(long kraj_id) : base("Kraj", kraj_id, "kraj_id", "pKraj")
        {
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
            Znacznik("Unia Europejska", "czy_ue");
            // The box is checked before any record is read, so a new country starts as active.
            Znacznik("Aktywny", "aktywny").Checked = true;
            Tekst("Kod UE", "kod_ue");
            Tekst("Kod MF", "kod_mf");
            Tekst("Kod GUS", "kod_gus");
        }

        protected override DataTable Lista() { return Kraj.pKraj_lst(App.SQLConnection, null, Id, ""); }
    }
}
