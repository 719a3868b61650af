/*
 * Edits one tax office: two text fields are bound to the kod and nazwa columns, the record is read
 * by id through pUSkarbowy_lst, and loading and saving are left to OknoEdycji.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A tax office, through pUSkarbowy_lst / pUSkarbowy.</summary>
    public class frm_USkarbowy_edit : OknoEdycji
    {
        public long USkarbowy_id { get { return Id; } }

        public frm_USkarbowy_edit(long uskarbowy_id) : base("Urząd skarbowy", uskarbowy_id, "uskarbowy_id", "pUSkarbowy")
        {
            Tekst("Kod", "kod");
            Tekst("Nazwa", "nazwa");
        }

        protected override DataTable Lista() { return USkarbowy.pUSkarbowy_lst(App.SQLConnection, null, Id); }
    }
}
