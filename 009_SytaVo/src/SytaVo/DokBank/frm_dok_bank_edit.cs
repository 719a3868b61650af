using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.DokKas;
using SytaVo.SQL;

namespace SytaVo.DokBank
{
    /// <summary>
    /// A bank document of a register (pDokBanRap_lst_poz), saved through pDokBan with its amount in
    /// zloty at the rate given; a new one of a register takes the day within the register's days, the
    /// contractor, currency and description handed in. Opened by the documents of a register and
    /// by the main window's handlers of the kind.
    /// </summary>
    public class frm_dok_bank_edit : DokumentEdycja
    {
        private readonly long _waluta_id;
        private readonly NumericUpDown num_kurs;

        public frm_dok_bank_edit(long bank_id, long raport_id, DateTime data_od, DateTime data_do, long dokban_id,
            long kontrahent_id, long waluta_id, string opis, TrybEdit tryb)
            : base("Dokument bankowy", dokban_id, raport_id, "kasa_id", "Kasa", kontrahent_id, tryb == TrybEdit.Preview)
        {
            _waluta_id = waluta_id;
            num_kurs = Liczba("Kurs", "kurs", 4);
            num_kurs.Value = 1;
            txt_opis.Text = opis;
            if (raport_id > 0 && dokban_id <= 0)
                dtp_data.Value = DateTime.Today < data_od ? data_od : DateTime.Today > data_do ? data_do : DateTime.Today;
        }

        protected override DataTable Lista() { return SQL.DokBank.pDokBanRap_lst_poz(App.SQLConnection, Id); }

        protected override DataTable Rodzaje() { return DokBankRodz.pDokBanRodz_lst(App.SQLConnection, null, 0); }

        protected override DataTable Konta() { return Kasa.pKasa_lst(App.SQLConnection, 0); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            SQL.DokBank.pDokBan(App.SQLConnection, t, ref Id, 0, Raport_id, Wartosc(cmb_rodzaj), dtp_data.Value.Date, Wartosc(cmb_konto),
                L(Rekord, "pracownik_id"), cmb_kontrahent.SelectedItemID, Kontrahent_nazwa, Kontrahent_adres, num_kwota.Value,
                _waluta_id > 0 ? _waluta_id : L(Rekord, "waluta_id"), false, num_kurs.Value, L(Rekord, "kurs_id"), Math.Round(num_kwota.Value * num_kurs.Value, 2),
                D(Rekord, "kwota_blk"), L(Rekord, "partia_id"), L(Rekord, "konto_id"), txt_opis.Text, PS_Usr.UsrId, PS_Usr.Nazwa, null,
                ref blad, ref info);
        }
    }
}
