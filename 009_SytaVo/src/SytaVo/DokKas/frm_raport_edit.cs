/*
 * Edits one cash report or one bank register, and the flag fixed at construction picks the cash or
 * the bank procedure for every read and save. Wczytaj fills the desk or account list and then lets
 * the base load the record. For a new report only, Nastepny then proposes the number, first day
 * and balances of the chosen desk's or account's next report, and it runs again each time the
 * choice changes. Zapisz sends the field values, with the dates cut to the day, to the matching
 * save procedure inside the transaction that the base opens. The new id comes back through Id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.NFirma;

namespace SytaVo.DokKas
{
    /// <summary>
    /// A cash report (pDokKasRap) or a bank register (pDokBanRap): its cash desk or bank account,
    /// number, days and balances. A new one takes the number, first day and opening balance of the
    /// chosen desk's or account's next report from pDokKasRap_add_info / pDokBanRap_add_info.
    /// </summary>
    public class frm_raport_edit : OknoEdycji
    {
        /// <summary>
        /// Set once in the constructor. Lista, Wczytaj, Nastepny and Zapisz each branch on it, so
        /// one form never mixes cash and bank procedures.
        /// </summary>
        private readonly bool _czy_bank;
        private readonly ComboBox cmb_konto;
        private readonly NumericUpDown num_numer, num_stan_pocz, num_stan_kon;
        private readonly DateTimePicker dtp_data_od, dtp_data_do;

        public frm_raport_edit(bool czy_bank, long raport_id)
            : base((czy_bank ? "Rejestr bankowy" : "Raport kasowy") + (raport_id > 0 ? " - edycja" : " - nowy"), raport_id)
        {
            _czy_bank = czy_bank;
            cmb_konto = Wybor(czy_bank ? "bank_id" : "kasa_id");
            // The desk or account can be changed only while creating a report (raport_id 0 or
            // below). An existing report stays on the one it was loaded with.
            Pole(czy_bank ? "Rachunek" : "Kasa", cmb_konto.ValueMember, cmb_konto).Enabled = raport_id <= 0;
            num_numer = Liczba("Numer", "numer");
            dtp_data_od = Pole("Data od", "data_od", new DateTimePicker());
            dtp_data_do = Pole("Data do", "data_do", new DateTimePicker());
            num_stan_pocz = Liczba("Stan początkowy", "stan_pocz", 2);
            num_stan_kon = Liczba("Stan końcowy", "stan_kon", 2);
        }

        /// <summary>
        /// Wartosc reads the id of the chosen item. Nastepny treats 0 or below as nothing chosen.
        /// </summary>
        private long Konto_id { get { return Wartosc(cmb_konto); } }

        protected override DataTable Lista()
        {
            return _czy_bank ? SQL.DokBank.pDokBanRap_lst(App.SQLConnection, Id, 0, PS_Usr.UsrId, 0, 0, "", null, null)
                : SQL.DokKas.pDokKasRap_lst(App.SQLConnection, 0, Id, 0, 0, "", 0, 0);
        }

        protected override void Wczytaj()
        {
            // The list items are set before the base load runs, so they are already there when the
            // record's fields are filled in.
            cmb_konto.DataSource = _czy_bank ? FirmaBank.pFirmaBank_lst(App.SQLConnection, null, 0) : Kasa.pKasa_lst(App.SQLConnection, 0);
            base.Wczytaj();
            // An existing report keeps the values it was loaded with. Neither the next-report
            // defaults nor the change handler are attached to it.
            if (Id > 0)
                return;
            Nastepny();
            // The handler is attached only after the first proposal, so filling the list and
            // loading the record do not set it off. A failed lookup is reported through
            // App.OnError and is not thrown out of the event.
            cmb_konto.SelectedIndexChanged += delegate
            {
                try { Nastepny(); }
                catch (Exception ex) { App.OnError(this, "pobierania danych", ex); }
            };
        }

        /// <summary>The next report of the chosen desk or account: its number, first day and opening balance, the closing one the same.</summary>
        private void Nastepny()
        {
            // With no desk or account chosen, for example when the list is empty, the fields keep
            // their current values.
            if (Konto_id <= 0)
                return;
            int numer = 0;
            DateTime? data_od = null;
            decimal stan_pocz = 0;
            if (_czy_bank)
                SQL.DokBank.pDokBanRap_add_info(App.SQLConnection, null, Konto_id, ref numer, ref data_od, ref stan_pocz);
            else
                SQL.DokKas.pDokKasRap_add_info(App.SQLConnection, null, Konto_id, ref numer, ref data_od, ref stan_pocz);
            // Worked example: the procedure returns numer 7, data_od null and stan_pocz 1500.00.
            // The form then shows number 7, the first day as today, and 1500.00 in both balances.
            // Data do is left unchanged.
            num_numer.Value = numer;
            dtp_data_od.Value = data_od ?? DateTime.Today;
            // The closing balance starts equal to the opening one until the user changes it.
            num_stan_pocz.Value = num_stan_kon.Value = stan_pocz;
        }


        /// <summary>
        /// Id is passed by ref so the procedure can return the id of a new report. blad and info
        /// come back for the base to judge. .Date drops the time of day, so 14:30 on the picker is
        /// saved as midnight. The number is cast from the decimal NumericUpDown value to int.
        /// </summary>
        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            if (_czy_bank)
                SQL.DokBank.pDokBanRap(App.SQLConnection, t, ref Id, Konto_id, (int)num_numer.Value, dtp_data_od.Value.Date, dtp_data_do.Value.Date,
                    num_stan_pocz.Value, num_stan_kon.Value, PS_Usr.Nazwa, ref blad, ref info);
            else
                SQL.DokKas.pDokKasRap(App.SQLConnection, t, ref Id, Konto_id, (int)num_numer.Value, dtp_data_od.Value.Date, dtp_data_do.Value.Date,
                    num_stan_pocz.Value, num_stan_kon.Value, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
