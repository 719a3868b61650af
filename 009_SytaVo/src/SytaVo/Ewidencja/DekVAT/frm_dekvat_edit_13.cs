using System.Data;

namespace SytaVo.Ewidencja.DekVAT
{
    /// <summary>
    /// A VAT-7 return of version 13 (VAT-7K 7), for viewing (rDekVat_7_13).
    /// </summary>
    public class frm_dekvat_edit_13 : frm_dekvat_edit_12
    {
        public frm_dekvat_edit_13(long dekvat_id, bool czy_podglad)
            : base(dekvat_id, czy_podglad)
        {
        }

        protected override DataTable Pozycje()
        {
            return SQL.DekVAT.rDekVat_7_13(App.SQLConnection, _dekvat_id);
        }
    }
}
