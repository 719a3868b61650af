/*
 * Edits a collective-VAT goods entry: a name and a goods id typed as a number. Zapisz sends both
 * to pDokSprZbVat with Id passed by value, so the save cannot change the key held here.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
    /// <summary>A goods item that sums a VAT rate on sale documents, through pDokSprZbVat_lst / pDokSprZbVat.</summary>
    public class frm_parametry_spr_vat : OknoEdycji
    {
        private readonly TextBox txt_nazwa;
        private readonly NumericUpDown num_towar_id;
        public long Dokspr_zbvat_id { get { return Id; } }

        public frm_parametry_spr_vat(long dokspr_zbvat_id) : base("Zbiorczy VAT", dokspr_zbvat_id, "dokspr_zbvat_id", null)
        {
            txt_nazwa = Tekst("Nazwa", "nazwa");
            num_towar_id = Liczba("Towar (id)", "towar_id");
        }

        protected override DataTable Lista() { return ParametrySprVat.pDokSprZbVat_lst(App.SQLConnection, null, Id); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // The decimal from the number box is cast to long, which drops any fraction, so 12.0
            // becomes 12.
            ParametrySprVat.pDokSprZbVat(App.SQLConnection, t, Id, (long)num_towar_id.Value, txt_nazwa.Text, ref blad, ref info);
        }
    }
}
