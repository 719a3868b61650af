using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokBank
{
    /// <summary>
    /// A bank document, or the documents of a bank statement, with their lines
    /// (pDokBanRap_lst_poz); opened by the main window's handlers of the kind, in preview.
    /// </summary>
    public class frm_dok_bank_edit : FormListaSiatka
    {
        public frm_dok_bank_edit(long bank_id, long raport_id, DateTime data_od, DateTime data_do, long dokban_id,
            long kontrahent_id, long waluta_id, string opis, TrybEdit tryb)
            : base("Dokument bankowy", "dokban_id", () => SQL.DokBank.pDokBanRap_lst_poz(App.SQLConnection, dokban_id, raport_id, bank_id))
        {
            Start_id = dokban_id;
            if (tryb == TrybEdit.Preview)
                Text += " - podgląd";
        }
    }
}
