/*
 * Edits either a single ledger entry or a recurring entry, chosen by the cykl flag, adding its
 * fields through the base's Pole, Tekst and Liczba helpers, each given a caption and a column
 * name. Lista supplies the record: a recurring entry is read from pKsiKPiRCykl_lst, while a single
 * entry is a copy of the row passed in from the ledger list. Wczytaj sets the default date, lets
 * the base read the record, then restores the contractor and, for a recurring entry, loads its
 * generated entries into a grid. Zapisz calls pKsiKPiR or pKsiKPiRCykl in the transaction it is
 * given, then saves each edited grid row through pKsiKPiRCykl_poz.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Kontrahenci;
using SytaVo.SQL;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.Ewidencja.KPiR
{
    /// <summary>
    /// An entry of the revenue and expense ledger (pKsiKPiR) or a recurring entry (pKsiKPiRCykl,
    /// with its mask, dates from/to and the dated entries it made, each saved through
    /// pKsiKPiRCykl_poz when changed): date, number, contractor, description, the ledger's six
    /// amounts and remarks.
    /// </summary>
    public class frm_kpir_edit : OknoEdycji
    {
        private readonly bool _cykl;
        private readonly DataRow _wiersz;
        /// <summary>
        /// dtp_data_od and dtp_data_do, like txt_maska and dtg_poz, are created only for a
        /// recurring entry and stay null otherwise; every use of them is behind a _cykl check.
        /// </summary>
        private readonly DateTimePicker dtp_data, dtp_data_od, dtp_data_do;
        private readonly TextBox txt_symbol, txt_maska, txt_opis, txt_uwagi;
        private readonly ComboKontrahentEx cmb_kontrahent;
        private readonly NumericUpDown num_przyspr, num_przypoz, num_zaktow, num_zakubo, num_wydwyn, num_wydpoz;
        private readonly DataGridView dtg_poz;

        /// <summary>An entry of the ledger (its row of the ledger's list given) or, with cykl, a recurring entry.</summary>
        public frm_kpir_edit(long id, bool cykl, DataRow wiersz = null) : base(cykl ? "Cykliczny zapis KPiR" : "Zapis KPiR", id, cykl ? "kpircykl_id" : "kpir_id", null)
        {
            _cykl = cykl;
            _wiersz = wiersz;
            dtp_data = Pole("Data", "data", new DateTimePicker { Value = DateTime.Today });
            txt_symbol = Tekst("Numer dowodu", "symbol");
            // The mask and date range are added only for a recurring entry, so the field order
            // differs between the two modes.
            if (cykl)
            {
                txt_maska = Tekst("Maska numeru", "maska");
                dtp_data_od = Pole("Od", "data_od", new DateTimePicker { Value = DateTime.Today });
                dtp_data_do = Pole("Do", "data_do", new DateTimePicker { Value = DateTime.Today });
            }
            cmb_kontrahent = Pole("Kontrahent", new ComboKontrahentEx());
            txt_opis = Tekst("Opis zdarzenia", "opis");
            num_przyspr = Liczba("Sprzedaż towarów i usług", "przyspr", 2);
            num_przypoz = Liczba("Pozostałe przychody", "przypoz", 2);
            num_zaktow = Liczba("Zakup towarów i materiałów", "zaktow", 2);
            num_zakubo = Liczba("Koszty uboczne zakupu", "zakubo", 2);
            num_wydwyn = Liczba("Wynagrodzenia", "wydwyn", 2);
            num_wydpoz = Liczba("Pozostałe wydatki", "wydpoz", 2);
            txt_uwagi = Tekst("Uwagi", "uwagi");
            // The grid of generated entries goes last; its rows can be edited but not added or
            // deleted.
            if (cykl)
                dtg_poz = Pole("Zapisy", new DataGridView { Height = 140, AllowUserToAddRows = false, AllowUserToDeleteRows = false });
        }

        protected override DataTable Lista()
        {
            if (_cykl)
                return KPiRCykl.pKsiKPiRCykl_lst(App.SQLConnection, null, Id, 0);
            // For a single entry no query runs: the list row is cloned into a one-row table with
            // the same columns, so the list's own table is not changed.
            DataTable dt = _wiersz.Table.Clone();
            dt.ImportRow(_wiersz);
            return dt;
        }

        protected override void Wczytaj()
        {
            // The current document date is set first, so a new entry starts from it.
            dtp_data.Value = App.BierzacaDataDok;
            base.Wczytaj();
            // With no record, as for a new entry, the contractor and the grid stay empty.
            if (Rekord == null)
                return;
            // The combo's selection is set to a Kontrahent built from the row's contractor id,
            // name, address, NIP and PESEL columns rather than looked up by id.
            cmb_kontrahent.SelectedItem = new Classes.Kontrahent(L(Rekord, "kontrahent_id"), S(Rekord, "kontrahent_nazwa"), S(Rekord, "kontrahent_adres"), S(Rekord, "kontrahent_nip"), S(Rekord, "kontrahent_pesel"));
            if (_cykl)
            {
                dtg_poz.DataSource = KPiRCykl.pKsiKPiRCykl_lst_poz(App.SQLConnection, null, Id);
                SytaVo.Controls.FormListaSiatka.Ukryj(dtg_poz);
            }
        }


        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            Classes.Kontrahent k = cmb_kontrahent.SelectedItem;
            // With no contractor chosen, the typed combo text is saved as the name and address,
            // NIP and PESEL go empty; with one chosen, all four come from it.
            string nazwa = k != null ? k.Nazwa : cmb_kontrahent.Text, adres = k != null ? k.Adres : "", nip = k != null ? k.Nip : "", pesel = k != null ? k.Pesel : "";
            if (!_cykl)
            {
                SytaVo.SQL.KPiR.pKsiKPiR(App.SQLConnection, t, ref Id, dtp_data.Value.Date, txt_symbol.Text, cmb_kontrahent.SelectedItemID, nazwa, adres, nip, pesel, txt_opis.Text,
                    num_przyspr.Value, num_przypoz.Value, num_zaktow.Value, num_zakubo.Value, num_wydwyn.Value, num_wydpoz.Value, txt_uwagi.Text, PS_Usr.Nazwa, ref blad, ref info);
                // A single entry ends here; Id is updated through ref by the procedure.
                return;
            }
            KPiRCykl.pKsiKPiRCykl(App.SQLConnection, t, ref Id, txt_symbol.Text, txt_maska.Text, dtp_data.Value.Date, dtp_data_od.Value.Date, dtp_data_do.Value.Date,
                cmb_kontrahent.SelectedItemID, nazwa, adres, nip, pesel, txt_opis.Text,
                num_przyspr.Value, num_przypoz.Value, num_zaktow.Value, num_zakubo.Value, num_wydwyn.Value, num_wydpoz.Value, txt_uwagi.Text, PS_Usr.Nazwa, ref blad, ref info);
            DataTable poz = dtg_poz.DataSource as DataTable;
            // Edited generated entries are written only if the main save did not fail and the grid
            // has a table, so a failing code stops further writes in the same transaction.
            if (blad <= -100 || poz == null)
                return;
            // EndEdit commits a cell still being edited, so its row is already marked Modified
            // when the loop below checks it.
            dtg_poz.EndEdit();
            // Only rows in state Modified are sent, each with its id, date and six amounts;
            // pKsiKPiRCykl_poz returns no code, so these calls never change blad.
            foreach (DataRow r in poz.Rows)
                if (r.RowState == DataRowState.Modified)
                    KPiRCykl.pKsiKPiRCykl_poz(App.SQLConnection, t, L(r, "kpircykl_poz_id"), Convert.ToDateTime(r["data"]), D(r, "przyspr"), D(r, "przypoz"),
                        D(r, "zaktow"), D(r, "zakubo"), D(r, "wydwyn"), D(r, "wydpoz"));
        }
    }
}
