/*
 * Edits a cash register's symbol, name and account, each a text field bound to its column; the
 * record is read by id through pKasa_lst.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A cash register (kasa), through pKasa_lst / pKasa.</summary>
    public class frm_kasa_edit : OknoEdycji
    {
        public long Kasa_id { get { return Id; } }

        public frm_kasa_edit(long kasa_id) : base("Kasa", kasa_id, "kasa_id", "pKasa")
        {
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
            Tekst("Konto", "konto");
        }

        protected override DataTable Lista() { return Kasa.pKasa_lst(App.SQLConnection, Id); }
    }
}
