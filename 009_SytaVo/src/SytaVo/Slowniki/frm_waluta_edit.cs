/*
 * Edits a currency's symbol and name, bound to their columns. The record is read by id through
 * Procedura.Lista calling pWaluta_lst with @waluta_id, as the currency tab does.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    /// <summary>A currency, through pWaluta_lst / pWaluta.</summary>
    public class frm_waluta_edit : OknoEdycji
    {
        public long Waluta_id { get { return Id; } }

        public frm_waluta_edit(long waluta_id) : base("Waluta", waluta_id, "waluta_id", "pWaluta")
        {
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
        }

        protected override DataTable Lista() { return Procedura.Lista(App.SQLConnection, null, "pWaluta_lst", "@waluta_id", Id); }
    }
}
