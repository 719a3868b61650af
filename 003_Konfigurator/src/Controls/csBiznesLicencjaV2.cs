/*
 * A user control that edits one osBiznesLicencjaV2 license record. LicSet copies the form controls
 * into the record and LicLoad copies a record back into the controls. PrmZapisz and PrmOdczytaj
 * save the record to a file and load it from one, and SprawdzPola checks the fields before that.
 * The two buttons exchange the license with a server through eu.miroTra.LicenseObject. Sending
 * needs the key uid that only a download sets, so "Pobierz" must succeed before "Zapisz" will
 * upload anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Konfigurator.Objects;

namespace Konfigurator.Controls
{
    public partial class csBiznesLicencjaV2 : KonfiguratorControl
    {
        /// <summary>
        /// The record exists from construction, so LicSet and PrmZapisz have an object to fill even
        /// if no file was ever read.
        /// </summary>
        public csBiznesLicencjaV2()
        {
            InitializeComponent();
            licencja = new osBiznesLicencjaV2();
            _licDownloader = new eu.miroTra.LicenseObject(false);
        }

        #region Zmienne

        private osBiznesLicencjaV2 licencja;
        private eu.miroTra.LicenseObject _licDownloader;
        /// <summary>
        /// Set only by btn_sbiznes_get_Click from the server reply; btn_sbiznes_set_Click refuses
        /// to upload while it is null or empty.
        /// </summary>
        private string _klucz_uid;

        #endregion Zmienne ***************************************************

        #region Konfigurator

        public override bool CzySprawdz
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// LicSet runs first, so the file holds what the form shows now, not the last record that
        /// was loaded.
        /// </summary>
        public override void PrmZapisz(string file)
        {
            LicSet();
            if (licencja != null)
                licencja.Zapisz(file);
        }

        public override void PrmOdczytaj(string file)
        {
            // A failed Load is swallowed and leaves the previous record in the field, so the
            // branch below redisplays that record. If Load returns null instead, a fresh record
            // replaces it but the controls keep their current values.
            try
            {
                licencja = osBiznesLicencjaV2.Load(file);
            }
            catch
            {
            }

            if (licencja != null)
            {
                LicLoad(licencja);
                return;
            }

            licencja = new osBiznesLicencjaV2();
        }

        /// <summary>
        /// Overwrites every property from the controls. The NIP is stored without dashes, so
        /// "123-456-32-18" becomes "1234563218". Dates lose their time part, and the numeric boxes
        /// are cast to int within their designer ranges: 1..1000 for zakladow and stanowisk,
        /// 0..1000 for xls and shandlowiec.
        /// </summary>
        private void LicSet()
        {
            if (licencja == null)
                licencja = new osBiznesLicencjaV2();

            licencja.Nazwa = txt_nazwa.Text;
            licencja.Adres = txt_adres.Text;
            licencja.NIP = txt_nip.Text.Replace("-", "");

            licencja.Numer = txt_numer.Text;

            licencja.WydrukText = txt_linia_wydruku.Text;

            licencja.DataZakupu = dtp_data_zak.Value.Date;
            licencja.DataGwarancji = dtp_data_gwarancji.Value.Date;
            licencja.DataAbonamentu = dtp_data_abonamentu.Value.Date;
            licencja.DataEnd = dtp_data_end.Value.Date;

            licencja.CzyBiuroRach = chb_biuro_rach.Checked;

            licencja.LiczbaZakladow = (int)num_liczba_zakladow.Value;
            licencja.LiczbaStanowisk = (int)num_liczba_stanowisk.Value;

            licencja.FunkcSprzedaz = chb_sprzedaz.Checked;
            licencja.FunkcZakupy = chb_zakupy.Checked;
            licencja.FunkcZamowienia = chb_zamowienia.Checked;
            licencja.FunkcMagazyn = chb_magazyny.Checked;
            licencja.FunkcPersonel = chb_peesonel.Checked;
            licencja.FunkcKsiegowosc = chb_ksiegowosc.Checked;
            licencja.FunkcFinanse = chb_finanse.Checked;
            licencja.FunkcMajatek = chb_majatek.Checked;
            licencja.FunkcProdukcja = chb_produkcja.Checked;
            licencja.FunkcSamKarta = chb_sam_karta.Checked;
            licencja.FunkcGastronomia = chb_gastronomia.Checked;
            licencja.FunkcHotel = chb_hotel.Checked;
            licencja.FunkcRezerwacje = chb_rezerwacje.Checked;
            licencja.FunkcBilety = chb_bilety.Checked;
            licencja.FunkcJPK = chb_jpk.Checked;

            licencja.FunkcTasks = chb_tasks.Checked;
            licencja.FunkcArena = chb_arena.Checked;
            licencja.FunkcSklep = chb_sklep.Checked;

            licencja.FunkcXLS = (int)num_liczba_xls.Value;
            licencja.FunkcEZLA = chb_ezla.Checked;
            licencja.FunkcESprawozdania = chb_esprawozdania.Checked;

            licencja.FunkcWypozyczalnia = chb_wypozyczalnia.Checked;
            licencja.FunkcPPK = chb_ppk.Checked;
            licencja.FunkcPrcMail = chb_prc_mail.Checked;
            licencja.FunkcSHandlowiec = (int)num_liczba_shandlowiec.Value;
            licencja.FunkcKSeF = chb_ksef.Checked;
        }

        /// <summary>
        /// The parameter hides the field, so loading a server license changes only the controls.
        /// The field follows on the next LicSet.
        /// </summary>
        private void LicLoad(osBiznesLicencjaV2 licencja)
        {
            txt_nazwa.Text = licencja.Nazwa;
            txt_adres.Text = licencja.Adres;
            txt_nip.Text = licencja.NIP;
            txt_numer.Text = licencja.Numer;
            txt_linia_wydruku.Text = licencja.WydrukText;
            // An unset date below DateTimePicker.MinimumDateTime, such as DateTime.MinValue, would
            // throw when assigned. It falls back to today for the purchase date and to one year
            // ahead for the other three dates.
            dtp_data_zak.Value = licencja.DataZakupu < DateTimePicker.MinimumDateTime ? DateTime.Now : licencja.DataZakupu;
            dtp_data_gwarancji.Value = licencja.DataGwarancji < DateTimePicker.MinimumDateTime ? DateTime.Now.AddYears(1) : licencja.DataGwarancji;
            dtp_data_abonamentu.Value = licencja.DataAbonamentu < DateTimePicker.MinimumDateTime ? DateTime.Now.AddYears(1) : licencja.DataAbonamentu;
            dtp_data_end.Value = licencja.DataEnd < DateTimePicker.MinimumDateTime ? DateTime.Now.AddYears(1) : licencja.DataEnd;
            chb_biuro_rach.Checked = licencja.CzyBiuroRach;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside
            // Minimum..Maximum. A stored 0 here or in stanowisk fails, because their minimum is 1.
            num_liczba_zakladow.Value = licencja.LiczbaZakladow;
            num_liczba_stanowisk.Value = licencja.LiczbaStanowisk;
            chb_sprzedaz.Checked = licencja.FunkcSprzedaz;
            chb_zakupy.Checked = licencja.FunkcZakupy;
            chb_zamowienia.Checked = licencja.FunkcZamowienia;
            chb_magazyny.Checked = licencja.FunkcMagazyn;
            chb_peesonel.Checked = licencja.FunkcPersonel;
            chb_ksiegowosc.Checked = licencja.FunkcKsiegowosc;
            chb_finanse.Checked = licencja.FunkcFinanse;
            chb_majatek.Checked = licencja.FunkcMajatek;
            chb_produkcja.Checked = licencja.FunkcProdukcja;
            chb_sam_karta.Checked = licencja.FunkcSamKarta;
            chb_gastronomia.Checked = licencja.FunkcGastronomia;
            chb_hotel.Checked = licencja.FunkcHotel;
            chb_rezerwacje.Checked = licencja.FunkcRezerwacje;
            chb_bilety.Checked = licencja.FunkcBilety;
            chb_jpk.Checked = licencja.FunkcJPK;
            chb_tasks.Checked = licencja.FunkcTasks;
            chb_arena.Checked = licencja.FunkcArena;
            chb_sklep.Checked = licencja.FunkcSklep;
            num_liczba_xls.Value = licencja.FunkcXLS;
            chb_ezla.Checked = licencja.FunkcEZLA;
            chb_esprawozdania.Checked = licencja.FunkcESprawozdania;
            chb_wypozyczalnia.Checked = licencja.FunkcWypozyczalnia;
            chb_ppk.Checked = licencja.FunkcPPK;
            chb_prc_mail.Checked = licencja.FunkcPrcMail;
            num_liczba_shandlowiec.Value = licencja.FunkcSHandlowiec;
            chb_ksef.Checked = licencja.FunkcKSeF;
        }

        #endregion Konfigurator **********************************************

        #region Sprawdz i Porownaj

        public override string Sprawdz()
        {
            return "";
        }

        public override string SprawdzPola()
        {
            // Only direct children of groupBox1 are scanned, in Controls order. The first TextBox
            // or MaskedTextBox that is blank after trimming gets focus and ends the check. An
            // empty return string means every field passed.
            foreach (Control c in groupBox1.Controls)
            {
                if (c is TextBox || c is MaskedTextBox)
                {
                    if (c.Text.Trim().Length == 0)
                    {
                        c.Select();
                        return "Proszę uzupełnić pola!";
                    }
                }
            }

            // The NIP is checked as typed, with any dashes still in it, unlike the value LicSet
            // stores.
            if (!NIP.sprawdz(txt_nip.Text))
            {
                return "Niepoprawny numer NIP!";
            }

            return "";
        }

        #endregion Sprawdz i Porownaj ****************************************

        private void btn_sbiznes_get_Click(object sender, EventArgs e)
        {
            try
            {
                // The NIP and license number go out exactly as typed. The uid is stored even when
                // the reply carries no key, which is enough to allow a later upload.
                var res = _licDownloader.GetLicense(txt_nip.Text, txt_numer.Text);
                _klucz_uid = res.Klucz_uid;

                if (!string.IsNullOrEmpty(res.Info))
                {
                    MessageBox.Show(res.Info);
                }

                if (!string.IsNullOrEmpty(res.Klucz))
                {
                    // The caption shows BaseUrl, or an empty string when it is null. Cancel leaves
                    // the form untouched.
                    if (MessageBox.Show(this, "Czy nadpisać istniejące dane", _licDownloader.BaseUrl ?? "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        // If Parse returns null, nothing is loaded and the current values stay.
                        var lic = osBiznesLicencjaV2.Parse(res.Klucz);
                        if (lic != null)
                        {
                            LicLoad(lic);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Błąd odczytu licencji z serwera sBiznes !" + Environment.NewLine + ex.Message);
            }
        }

        private void btn_sbiznes_set_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(_klucz_uid))
                {
                    MessageBox.Show("Najpierw należy pobrać licencję !");
                    return;
                }

                // The form is copied into the record before it is serialized, so unsaved edits are
                // what gets sent.
                LicSet();

                if (licencja == null)
                {
                    return;
                }

                var conf = licencja.GetString();
                // The uid from the last download goes out together with the NIP and number as
                // currently typed, which may have changed since then.
                var res = _licDownloader.SendLicense(txt_nip.Text, txt_numer.Text, _klucz_uid, conf);
                if (!string.IsNullOrEmpty(res.Info))
                {
                    MessageBox.Show(res.Info);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Błąd zapisu licencji na serwerze sBiznes !" + Environment.NewLine + ex.Message);
            }
        }
    }
}
