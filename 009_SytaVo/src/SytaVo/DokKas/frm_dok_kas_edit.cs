using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.SQL.NFirma;

namespace SytaVo.DokKas
{
    /// <summary>
    /// A cash document of a report (pDokKasRap_lst_poz), saved through pDokKas; opened by the
    /// documents of a report and by the main window's handlers of the kind, for edit or preview.
    /// </summary>
    public class frm_dok_kas_edit : DokumentEdycja
    {
        public frm_dok_kas_edit(long dokkas_id, long raport_id, long kasa_id, long kontrahent_id, bool czy_podglad)
            : base("Dokument kasowy", dokkas_id, raport_id, "bank_id", "Rachunek", kontrahent_id, czy_podglad)
        {
        }

        protected override DataTable Lista() { return SQL.DokKas.pDokKasRap_lst_poz(App.SQLConnection, Id); }

        protected override DataTable Rodzaje() { return DokKasRodz.pDokKasRodz_lst(App.SQLConnection, null, 0); }

        protected override DataTable Konta() { return FirmaBank.pFirmaBank_lst(App.SQLConnection, null, 0); }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            SQL.DokKas.pDokKas(App.SQLConnection, t, ref Id, Raport_id, Wartosc(cmb_rodzaj), dtp_data.Value.Date, Wartosc(cmb_konto),
                L(Rekord, "pracownik_id"), cmb_kontrahent.SelectedItemID, Kontrahent_nazwa, Kontrahent_adres, num_kwota.Value, txt_opis.Text,
                PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
