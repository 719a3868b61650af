using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokBank
{
    /// <summary>
    /// The bank statement lines (pDokBanRap_lst_poz): of all accounts in the current period (main
    /// menu), or the documents of one register (the registers list's Edytuj), where new ones are
    /// added. Edited in frm_dok_bank_edit, deleted through pDokBan_del.
    /// </summary>
    public class frm_dok_bank_wyc_lista : FormListaSiatka
    {
        private readonly long _raport_id;

        public frm_dok_bank_wyc_lista() : this(0, 0, DateTime.Today, DateTime.Today)
        {
        }

        public frm_dok_bank_wyc_lista(long raport_id, long bank_id, DateTime data_od, DateTime data_do)
            : base(raport_id > 0 ? "Rejestr bankowy - dokumenty" : "Wyciągi bankowe", "dokban_id", () => SQL.DokBank.pDokBanRap_lst_poz(App.SQLConnection, 0, raport_id, bank_id))
        {
            _raport_id = raport_id;
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_bank_edit(bank_id, raport_id, data_od, data_do, id, 0, 0, "", id > 0 ? TrybEdit.Edycja : TrybEdit.Nowy), this);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokumentBankowy, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokBank.pDokBan_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["dokban_id"].Value), 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>A document is added only to a register.</summary>
        public override EventHandler AddItemClick { get { return _raport_id > 0 ? base.AddItemClick : null; } }
    }
}
