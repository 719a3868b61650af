/*
 * Dialog that moves fiscal-register data between a chosen register and the database in one of
 * three modes fixed by the constructor: importing goods from the register, exporting a supplied
 * goods list, or importing a sales report. OnShown fills the register combo, and the OK handler
 * then runs the branch for the mode. Import and sales modes ask the register object for data and
 * do all database work inside its RunWorkerCompleted handler. Each save runs in one SQL
 * transaction that is committed only when the stored procedure's return code is above -100. On
 * success the form sets DialogResult to OK, closes, and in import and export modes exposes the new
 * document id through KasyFis_dok_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using KFDriver;
using KFDriver.Items;
using System.Collections.Generic;

namespace SytaVo.Peryferia
{
    public partial class frm_kasa_import_export : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Chooses both the header text set in the constructor and the branch btn_ok_Click takes.
        /// </summary>
        public enum DokumentKasaTyp { Import, Export, Sprzedaz }
        /// <summary>
        /// Document id passed by ref to the save procedure; a successful import or export replaces
        /// it with the id the procedure returns.
        /// </summary>
        private long _kasyfis_dok_id;
        private DokumentKasaTyp _typ;
        /// <summary>
        /// Goods list written in Export mode; never null after construction.
        /// </summary>
        private dKasyFisPoz _pozycje;
        /// <summary>
        /// Read in OnShown; in Import mode, when true, each item's PLU code is also passed as its
        /// EAN code, otherwise an empty string is passed.
        /// </summary>
        bool _parametryFis_czy_kodplu_ean;

        public long KasyFis_dok_id
        {
            get
            {
                return _kasyfis_dok_id;
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected or the selected value is not a long, so callers can
        /// treat 0 as "no register chosen".
        /// </summary>
        public long KasyFis_def_id
        {
            get
            {
                if (this.cmb_kasyfis_def.SelectedValue is long)
                {
                    return (long)cmb_kasyfis_def.SelectedValue;
                }
                else
                {
                    return 0;
                }
            }
        }

        public dKasyFisPoz Pozycje
        {
            get { return _pozycje; }
            set { _pozycje = value; }
        }

        /// <summary>
        /// A null goods list is replaced with an empty dKasyFisPoz, so the Export branch never
        /// passes null to the save procedure.
        /// </summary>
        public frm_kasa_import_export(long kasyfis_dok_id, dKasyFisPoz pozycje, DokumentKasaTyp typ)
        {
            InitializeComponent();
            _kasyfis_dok_id = kasyfis_dok_id;
            if (pozycje != null)
            {
                _pozycje = pozycje;
            }
            else
            {
                _pozycje = new dKasyFisPoz();
            }
            _typ = typ;

            switch (_typ)
            {
                case DokumentKasaTyp.Import:
                    {
                        label2.Text = "Import z kasy";
                        break;
                    }
                case DokumentKasaTyp.Export:
                    {
                        label2.Text = "Eksport do kasy";
                        break;
                    }
                case DokumentKasaTyp.Sprzedaz:
                    {
                        label2.Text = "Import sprzedaży z kasy";
                        break;
                    }
            }
        }

        /// <summary>
        /// Enter acts like Tab and moves focus to the next control, except on a Button, where it
        /// falls through to return true without moving focus; Escape closes the form. Both keys are
        /// consumed, and only other keys reach the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Return && !(this.ActiveControl is System.Windows.Forms.Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets pending window messages be handled, so the form is drawn before the combo load
            // below runs.
            Application.DoEvents();

            // Cached here rather than read inside the completion handler, which uses it once per
            // imported item.
            _parametryFis_czy_kodplu_ean = App.ParametryFis.Czy_kodplu_ean;

            cmb_kasyfis_def_load();
            // Cleared only after the combo has been filled, so the loaded state counts as
            // unchanged.
            DataChenged = false;
        }

        #region private method

        /// <summary>
        /// On any failure the cursor is restored and the error is shown; the combo is then left
        /// however ComboLoad left it, and btn_ok_Click will refuse to proceed without a long
        /// selection.
        /// </summary>
        private void cmb_kasyfis_def_load()
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_kasyfis_def);
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ee)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kas fiskalnych !\n[" + ee.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Event

        private void cmb_kasyfis_def_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Requires a register to be selected, then runs the branch for the current mode; import
        /// and sales modes finish asynchronously in the register's completion handler, so this
        /// method returns before their save happens.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            long kasyfis_def_id = 0;
            if (cmb_kasyfis_def.SelectedValue is long)
            {
                kasyfis_def_id = (long)cmb_kasyfis_def.SelectedValue;
            }
            else
            {
                // Stops here without touching the register or the database and puts focus back on
                // the combo.
                MessageBox.Show(this, "Proszę wybrac kasę fiskalną", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_kasyfis_def.Select();
                return;
            }

            // Shared by all branches and captured by the completion handlers; if BeginTransaction
            // fails it stays null, and the later Rollback attempt throws into an empty catch.
            SqlTransaction transakcja = null;

            switch(_typ)
            {
                case DokumentKasaTyp.Import:
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        try
                        {
                            // This outer try only covers getting the register, subscribing and
                            // starting TowaryGet; failures inside the handler are reported by the
                            // handler's own try/catch.
                            KasaFiskalna kf = KasaFiskalna.GetKasaFiskalnaById(App.SQLConnection, kasyfis_def_id);
                            kf.RunWorkerCompleted += new KasaFiskalna.KasaFiskalnaWorkCompleteEventHandler((o, ss) =>
                            {
                                // Any result other than a List<TowarItem> is handled in the else
                                // branch: an Exception is reported, and any other value only
                                // resets the cursor.
                                if (ss.Data.Result is List<TowarItem>)
                                {
                                    dKasyFisPoz pozycje = new dKasyFisPoz();
                                    foreach (TowarItem item in ss.Data.Result as List<TowarItem>)
                                    {
                                        // Items read without a unit name get "szt." before being
                                        // stored.
                                        if (string.IsNullOrEmpty(item.JmNazwa))
                                        {
                                            item.JmNazwa = "szt.";
                                        }
                                        // Numeric item fields are cast to short here; the first
                                        // argument is always 0 and the EAN argument depends on the
                                        // cached parameter flag.
                                        pozycje.Add(0, item.Nazwa, item.KodPLU, (short)item.DzialNr, (short)item.JmNr, item.JmNazwa, (short)item.Precyzja, (_parametryFis_czy_kodplu_ean == true ? item.KodPLU : ""), item.VatKod, item.Cena, item.StalaCena, item.Czy_opakowanie, item.Opakowanie, item.Opis);
                                    }

                                    try
                                    {
                                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                                        long kf_dok_id = _kasyfis_dok_id;

                                        short ret_code = 0;
                                        string ret_message = "";

                                        transakcja = App.SQLConnection.BeginTransaction();

                                        // Passes true as the fourth argument in Import mode and
                                        // false in Export mode; kf_dok_id and the return code and
                                        // message come back through ref.
                                        SytaVo.SQL.KasyFis_dok.pKasyFisDok(App.SQLConnection, transakcja, ref kf_dok_id, true, kasyfis_def_id, PS_Usr.Nazwa, pozycje, ref ret_code, ref ret_message);

                                        this.Cursor = System.Windows.Forms.Cursors.Default;

                                        // Return codes of -100 or lower mean failure and roll
                                        // back: for example -100 rolls back while -99 commits,
                                        // with any message shown as information first.
                                        if (ret_code <= -100)
                                        {
                                            transakcja.Rollback();
                                            if (string.IsNullOrEmpty(ret_message))
                                            {
                                                ret_message = "Wystąpił nieznany bład podczas zapisu danych !";
                                            }
                                            MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(ret_message) == false)
                                            {
                                                MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            transakcja.Commit();
                                            // The id is copied to the field only after Commit, so
                                            // KasyFis_dok_id never reports a rolled-back document.
                                            _kasyfis_dok_id = kf_dok_id;
                                            DialogResult = System.Windows.Forms.DialogResult.OK;
                                            Close();
                                        }

                                    }
                                    catch (Exception ee)
                                    {
                                        try
                                        {
                                            // The rollback is wrapped so that its own failure,
                                            // such as a null or already finished transaction, does
                                            // not hide the original error shown below.
                                            transakcja.Rollback();
                                        }
                                        catch { }
                                        this.Cursor = System.Windows.Forms.Cursors.Default;
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ee.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    if (ss.Data.Result is Exception)
                                    {
                                        MessageBox.Show(this, "Wystąpił błąd podczas odczytu towarów z kasy fiskalnej !\n" + KasaFiskalna.ErrorMessage(ss.Data.Result as Exception), "Odczyt towarów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                }

                                this.Cursor = System.Windows.Forms.Cursors.Default;
                            });
                            // Starts reading goods from the register; the handler above receives
                            // the result.
                            kf.TowaryGet();
                        }
                        catch (Exception ee)
                        {
                            Cursor = System.Windows.Forms.Cursors.Default;
                            MessageBox.Show(this, "Wystąpił nioczekiwany błąd podczas pobierania towarów z kasy fiskalnej !\n" + ee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                // Saves the goods list given to the constructor directly, with no communication
                // with the register; the return-code and rollback rules match the Import branch.
                case DokumentKasaTyp.Export:
                    {
                        try
                        {
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            long kf_dok_id = _kasyfis_dok_id;
                            short ret_code = 0;
                            string ret_message = "";

                            transakcja = App.SQLConnection.BeginTransaction();

                            SytaVo.SQL.KasyFis_dok.pKasyFisDok(App.SQLConnection, transakcja, ref kf_dok_id, false, kasyfis_def_id, PS_Usr.Nazwa , _pozycje, ref ret_code, ref ret_message);

                            this.Cursor = System.Windows.Forms.Cursors.Default;

                            if (ret_code <= -100)
                            {
                                transakcja.Rollback();
                                if (string.IsNullOrEmpty(ret_message))
                                {
                                    ret_message = "Wystąpił nieznany bład podczas zapisu danych !";
                                }
                                MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(ret_message) == false)
                                {
                                    MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                transakcja.Commit();
                                _kasyfis_dok_id = kf_dok_id;

                                DialogResult = System.Windows.Forms.DialogResult.OK;
                                Close();
                            }
                        }
                        catch (Exception ee)
                        {
                            try
                            {
                                transakcja.Rollback();
                            }
                            catch { }
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ee.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                case DokumentKasaTyp.Sprzedaz:
                    {
                        try
                        {
                            KasaFiskalna kf = KasaFiskalna.GetKasaFiskalnaById(App.SQLConnection, kasyfis_def_id);

                            // This handler runs for two operations: the report read started below,
                            // and the reset requested after a successful save.
                            kf.RunWorkerCompleted += new KasaFiskalna.KasaFiskalnaWorkCompleteEventHandler((o, ss) =>
                            {
                                // The completion of the reset call at the end of this handler is
                                // ignored, so a report is stored once per OK click.
                                if (ss.Data.Typ == KasaFiskalna.WorkData.WorkDataType.RaportSprzedazyReset) { return; }
                                if (!(ss.Data.Result is List<RaportItem>))
                                {
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    // A KasaException wrapping another KasaException with code
                                    // "00" is shown as information that there are no sales, not as
                                    // an error.
                                    if (ss.Data.Result is KasaException && (ss.Data.Result as KasaException).InnerException is KasaException && (((ss.Data.Result as KasaException).InnerException) as KasaException).Kod == "00")
                                    {
                                        MessageBox.Show(this, "Brak sprzedaży !", "Odczyt towarów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        if (ss.Data.Result is Exception)
                                        {
                                            MessageBox.Show(this, "Wystąpił błąd podczas odczytu raportu sprzedaży z kasy fiskalnej !\n" + KasaFiskalna.ErrorMessage(ss.Data.Result as Exception), "Odczyt towarów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    return;
                                }
                                try
                                {
                                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                                    transakcja = App.SQLConnection.BeginTransaction();

                                    string ret_message = "";
                                    // Starts at -255 so that, unless the procedure sets it, the
                                    // result is treated as a failure and rolled back.
                                    short ret_code = -255;
                                    long ret_id = 0;
                                    decimal Przeplyw_kwota;
                                    Przeplyw_kwota = 0;
                                    DDokPoz pozycje = new DDokPoz();
                                    // Positions are numbered from 1 in the order the report lists
                                    // them.
                                    short _nrPoz = 1;

                                    foreach (RaportItem item in ss.Data.Result as List<RaportItem>)
                                    {
                                        // The document's flow amount is the sum of all line
                                        // amounts, for example 12.50 + 7.00 = 19.50.
                                        Przeplyw_kwota = Przeplyw_kwota + item.Amount;
                                        DDokPoz.Poz poz = new DDokPoz.Poz();
                                        poz.Czy_cena_brutto = true;
                                        poz.Cenab = item.Price;
                                        // Gross unit price is derived from the line amount and
                                        // quantity, for example amount 12.50 over quantity 2.5
                                        // gives 5.00; a zero quantity throws and is rolled back in
                                        // the catch below.
                                        poz.Brutto = item.Amount / (decimal)item.Quantity;
                                        poz.Ilosc = (decimal)item.Quantity;
                                        poz.Towar = item.Code;
                                        poz.NrPoz = _nrPoz;
                                        pozycje.Add(poz);
                                        _nrPoz++;
                                    }


                                    // ret_id is passed by ref but is not stored in _kasyfis_dok_id
                                    // afterwards, so KasyFis_dok_id is unchanged by a sales
                                    // import.
                                    SytaVo.SQL.DokSpr.pDokSprKasyFis(App.SQLConnection, transakcja, ref ret_id, kasyfis_def_id, Przeplyw_kwota, PS_Usr.Nazwa, pozycje, ref ret_code, ref ret_message);

                                    // Uses the same -100 threshold as the other branches; unlike
                                    // them, a success always shows a message, using a default text
                                    // when the procedure returns none.
                                    if (ret_code <= -100)
                                    {
                                        transakcja.Rollback();
                                        this.Cursor = System.Windows.Forms.Cursors.Default;
                                        if (string.IsNullOrEmpty(ret_message))
                                        {
                                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, ret_message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        // Returning here, and in the catch below, skips the
                                        // register reset, so the sales report is reset only after
                                        // the document has been committed.
                                        return;
                                    }
                                    else
                                    {
                                        transakcja.Commit();
                                        this.Cursor = System.Windows.Forms.Cursors.Default;
                                        if (string.IsNullOrEmpty(ret_message) == false)
                                        {
                                            MessageBox.Show(this, ret_message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, "Dokument sprzedaży został zapisany poprawnie.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }

                                        DialogResult = System.Windows.Forms.DialogResult.OK;
                                        Close();
                                    }

                                }
                                catch (Exception ee)
                                {
                                    try
                                    {
                                        transakcja.Rollback();
                                    }
                                    catch { }
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !\n[" + ee.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // Reached only after Commit; calling RaportSprzedazy with true
                                // makes the register fire this handler again with the reset data
                                // type, which the first check ignores.
                                kf.RaportSprzedazy(true);
                            });

                            // Starts reading the sales report without a reset; the handler above
                            // does the saving.
                            kf.RaportSprzedazy(false);

                        }
                        catch (Exception ee)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            MessageBox.Show(this, "Wystąpił nioczekiwany błąd podczas pobierania totalizerów sprzedaży !\n" + ee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Clears the changed flag before closing.
            DataChenged = false;
            this.Close();
        }

        #endregion


    }
}
