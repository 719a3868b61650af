/*
 * Edits one priced position of an order valuation in a dialog, keeping a DokumentPoz object (_dp)
 * and the form's controls in step in both directions. Control handlers write user input into _dp,
 * and _dp_PropertyChanged writes changed _dp values back into the controls with their handlers
 * detached, so an update does not echo back. On first display the unit and VAT lists are loaded,
 * then an existing position is read from the database. Choosing goods in a picker window replaces
 * _dp with the picked item. The form raises the price-calculator events of IKalkulatorCen, takes
 * results through SetPrice, and on OK saves the position in one transaction through a stored
 * procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.ComponentModel;
using SytaVo.SQL;
using SytaVo.SQL.Typy;


using System.Collections.Generic;
using SytaVo.Classes;
using SytaVo.Towary;
using SytaVo.Controls;


namespace SytaVo.DokZao
{
    public partial class frm_wyc_dok_zao_poz_edit : FormList, IKalkulatorCen
    {
        /// <summary>
        /// A zaowyc_poz_id above 0 means an existing position that OnShown will load; 0 or less
        /// starts a new one. Numer, currency, rate, contractor and date are only passed on to the
        /// save call and the goods picker.
        /// </summary>
        public frm_wyc_dok_zao_poz_edit(long zaowyc_poz_id, long zaowyc_poz_id_nad,
            long zaowyc_id, short numer, bool czy_brutto, 
            long waluta_id, string waluta_symbol, long kurs_id, decimal kurs,
            long kontrahent_id, DateTime data)
        {
            InitializeComponent();
            _zaowyc_poz_id = zaowyc_poz_id;
            _zaowyc_poz_id_nad = zaowyc_poz_id_nad;
            _zaowyc_id = zaowyc_id;
            _numer = numer;
            _czy_brutto = czy_brutto;
            _waluta_id = waluta_id;
            _waluta_symbol = waluta_symbol;
            _kurs_id = kurs_id;
            _kurs = kurs;
            _kontrahent_id = kontrahent_id;
            _data_dok = data;
            // _dp starts empty and its PropertyChanged is hooked here; okno_towar_FormClosed later
            // swaps in another object and moves this subscription to it.
            _dp = new DokumentPoz();
            _dp.PropertyChanged += _dp_PropertyChanged;
        }

        #region Własciwości

        /// <summary>
        /// After a successful save this holds the id returned by pDokZaoWycPoz, so a caller can
        /// read the new position's id once the dialog returns OK.
        /// </summary>
        public long ZaoWyc_poz_id { get { return _zaowyc_poz_id; } }

        private long _zaowyc_id;
        private long _zaowyc_poz_id;
        private long _zaowyc_poz_id_nad;
        private short _numer;
        private long _waluta_id;
        private string _waluta_symbol;
        private long _kurs_id;
        private decimal _kurs;

        private long _kontrahent_id;
        private DateTime _data_dok;
        
        private DokumentPoz _dp;
        
        /// <summary>
        /// Chooses whether num_cenab shows and edits the gross or the net unit price, and which
        /// calculator result SetPrice takes.
        /// </summary>
        private bool _czy_brutto;

        #endregion

        #region Inne zdarzenia

        private frm_towar_select okno_towar;
        /// <summary>
        /// Set to false after the first question in cmb_towar_TextUpdate and never set back, so the
        /// question about keeping the goods link is asked at most once per dialog.
        /// </summary>
        private bool qTowar = true;


        /// <summary>
        /// Each case copies one _dp property into its control while that control's own handler is
        /// detached, because setting Value would otherwise run the handler and write the same value
        /// back into _dp.
        /// </summary>
        void _dp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Full refresh, used after loading a stored position or adopting a picked item;
                // every handler is detached first so filling several controls starts no chain of
                // updates.
                case "all":
                    {
                        // odłączenie obsługi zdarzeń kontrolek związanych z ceną i wartością
                        cmb_towar.TextUpdate -= new EventHandler(cmb_towar_TextUpdate);
                        num_ilosc.ValueChanged -= new EventHandler(num_ilosc_ValueChanged);
                        num_cena.ValueChanged -= new EventHandler(num_cena_ValueChanged);
                        num_rabat.ValueChanged -= new EventHandler(num_rabat_ValueChanged);
                        num_cenab.ValueChanged -= new EventHandler(num_cenab_ValueChanged);
                        num_netto.ValueChanged -= new EventHandler(num_netto_ValueChanged);
                        num_brutto.ValueChanged -= new EventHandler(num_brutto_ValueChanged);
                        poz_st_vat.SelectedValueChanged -= new EventHandler(poz_st_vat_SelectedValueChanged);

                        // ustawianie wartości dla kontrolek
                        cmb_towar.Text = _dp.Towar;
                        num_ilosc.Value = _dp.Ilosc;
                        num_cena.Value = _dp.Cena;
                        num_rabat.Value = _dp.Rabat;
                        // Uses the item's own Czy_cena_brutto flag; both callers set it from
                        // _czy_brutto beforehand, so it matches the single-field cases below.
                        if (_dp.Czy_cena_brutto)
                            num_cenab.Value = _dp.Cenab;
                        else
                            num_cenab.Value = _dp.Cenan;
                        num_netto.Value = _dp.Netto;
                        num_vat.Value = _dp.Vat;
                        num_brutto.Value = _dp.Brutto;
                        cmb_jm.SelectedValue = _dp.Jm_id;
                        poz_st_vat.SelectedValue = _dp.Vat_id;

                        // ponowne dołaczanie obsługi zdarzeń
                        cmb_towar.TextUpdate += new EventHandler(cmb_towar_TextUpdate);
                        // The designer wires only num_ilosc, num_cena, poz_st_vat and cmb_towar;
                        // the rabat, cenab, netto and brutto handlers are attached only here, so
                        // those controls start feeding _dp after the first full refresh.
                        num_ilosc.ValueChanged += new EventHandler(num_ilosc_ValueChanged);
                        num_cena.ValueChanged += new EventHandler(num_cena_ValueChanged);
                        num_rabat.ValueChanged += new EventHandler(num_rabat_ValueChanged);
                        num_cenab.ValueChanged += new EventHandler(num_cenab_ValueChanged);
                        num_netto.ValueChanged += new EventHandler(num_netto_ValueChanged);
                        num_brutto.ValueChanged += new EventHandler(num_brutto_ValueChanged);
                        poz_st_vat.SelectedValueChanged += new EventHandler(poz_st_vat_SelectedValueChanged);

                        break;
                    }
                case "Ilosc":
                    {
                        num_ilosc.ValueChanged -= new EventHandler(num_ilosc_ValueChanged);
                        num_ilosc.Value = _dp.Ilosc;
                        num_ilosc.ValueChanged += new EventHandler(num_ilosc_ValueChanged);
                        break;
                    }
                case "Cena":
                    {
                        num_cena.ValueChanged -= new EventHandler(num_cena_ValueChanged);
                        num_cena.Value = _dp.Cena;
                        num_cena.ValueChanged += new EventHandler(num_cena_ValueChanged);
                        break;
                    }
                case "Rabat":
                    {
                        num_rabat.ValueChanged -= new EventHandler(num_rabat_ValueChanged);
                        num_rabat.Value = _dp.Rabat;
                        num_rabat.ValueChanged += new EventHandler(num_rabat_ValueChanged);
                        break;
                    }
                case "Cenan":
                    {
                        // num_cenab shows only one price kind, so a change to the other kind is
                        // not shown anywhere.
                        if (!_czy_brutto)
                        {
                            num_cenab.ValueChanged -= new EventHandler(num_cenab_ValueChanged);
                            num_cenab.Value = _dp.Cenan;
                            num_cenab.ValueChanged += new EventHandler(num_cenab_ValueChanged);
                        }
                        break;
                    }
                case "Cenab":
                    {
                        if (_czy_brutto)
                        {
                            num_cenab.ValueChanged -= new EventHandler(num_cenab_ValueChanged);
                            num_cenab.Value = _dp.Cenab;
                            num_cenab.ValueChanged += new EventHandler(num_cenab_ValueChanged);
                        }
                        break;
                    }
                case "Netto":
                    {
                        num_netto.ValueChanged -= new EventHandler(num_netto_ValueChanged);
                        num_netto.Value = _dp.Netto;
                        num_netto.ValueChanged += new EventHandler(num_netto_ValueChanged);
                        break;
                    }
                // No detach is needed here because num_vat has no ValueChanged handler; it is
                // read-only.
                case "Vat":
                    {
                        num_vat.Value = _dp.Vat;
                        break;
                    }
                case "Brutto":
                    {
                        num_brutto.ValueChanged -= new EventHandler(num_brutto_ValueChanged);
                        num_brutto.Value = _dp.Brutto;
                        num_brutto.ValueChanged += new EventHandler(num_brutto_ValueChanged);
                        break;
                    }
            }
        }

        #endregion

        private void num_brutto_ValueChanged(object sender, EventArgs e)
        {
            _dp.Brutto = num_brutto.Value;
        }

        private void num_netto_ValueChanged(object sender, EventArgs e)
        {
            _dp.Netto = num_netto.Value;
        }

        /// <summary>
        /// The same control edits either price; with _czy_brutto true, typing 123.00 sets _dp.Cenab
        /// to 123.00, otherwise _dp.Cenan.
        /// </summary>
        private void num_cenab_ValueChanged(object sender, EventArgs e)
        {

            if (_czy_brutto)
                _dp.Cenab = num_cenab.Value;
            else
                _dp.Cenan = num_cenab.Value;
        }

        private void num_cena_ValueChanged(object sender, EventArgs e)
        {
            _dp.Cena = num_cena.Value;
            // The rate-converted price follows every change of Cena; for example Cena 10.00 with
            // _kurs 4.25 gives Cenbaz 42.50.
            _dp.Cenbaz = _dp.Cena * _kurs;
            // The calculator is asked only when the position is linked to a goods record; a
            // free-text position has Towar_id 0.
            if (_dp.Towar_id > 0)
                OnCalculatePrice(num_cena, num_cena.Value);
        }

        private void num_ilosc_ValueChanged(object sender, EventArgs e)
        {
            _dp.Ilosc = num_ilosc.Value;
        }
        
        private void num_rabat_ValueChanged(object sender, EventArgs e)
        {
            _dp.Rabat = num_rabat.Value;
        }

        #region Przeciążone Zdarzenia

        /// <summary>
        /// The combos are filled before dokzao_load because its full refresh sets SelectedValue,
        /// which can select only items already in the list.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (_zaowyc_poz_id > 0)
                this.Text = "Wycena zamówienia - edycja";
            else
                this.Text = "Wycena zamówienia - nowa";

            // Lets the dialog paint its title and controls before the database loads that follow.
            Application.DoEvents();

            // pobranie kompletu jm
            poz_jm_load();
            poz_st_vat_load();

            if(_zaowyc_poz_id > 0)
                dokzao_load();

            // Reset after loading so the values copied in above are not taken as user edits.
            DataChenged = false;

            if (_dp.Towar_id > 0)
                OnCalculatePrice(num_cena, num_cena.Value);
        }

        /// <summary>
        /// Also hides the price calculator whenever this dialog closes, whichever button closed it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            OnHideCalculator();
        }

        #endregion

        #region Zdarzenia kontrolek

        /// <summary>
        /// Typing the first letter or digit into an empty, editable goods field opens the picker
        /// filtered by that character; the key is suppressed so it is not also typed into the
        /// combo.
        /// </summary>
        private void cmb_towar_KeyDown(object sender, KeyEventArgs e)
        {
            if (cmb_towar.Enabled && !cmb_towar.ReadOnly)
            {
                if (string.IsNullOrEmpty(cmb_towar.Text))
                {
                    if (e.IsDigitOrLetter())
                    {
                        ShowWyborTowaru(e.KeysToChar().ToString());
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// The designer sizes this combo's own list to 1 pixel, so opening it shows only the picker
        /// window with no filter.
        /// </summary>
        private void cmb_towar_DropDown(object sender, EventArgs e)
        {
            ShowWyborTowaru("");
        }

        /// <summary>
        /// When _waluta_id is 1 an empty currency symbol is passed; otherwise the document's symbol
        /// is passed. The picker receives the current _dp and is placed at the goods combo's screen
        /// position.
        /// </summary>
        private void ShowWyborTowaru(string filtr)
        {
            okno_towar = (MdiParent as frm__okno_glowne).Show_frm_towar_select(_zaowyc_id, DokTyp, new List<DokumentPoz>(), 0, 0, "",
                _czy_brutto, 
                _waluta_id, _waluta_id != 1 ? _waluta_symbol : "", _kurs,
                _kontrahent_id, _data_dok, _dp);
            okno_towar.FiltrSymbol = filtr;
            okno_towar.CzyPartie = false;
            okno_towar.CzyStanyMagazynowe = false;
            okno_towar.CzyKalkulatorCen = true;
            (MdiParent as frm__okno_glowne).UstawForme(okno_towar, cmb_towar.PointToScreen(new System.Drawing.Point(0, 0)));
            // Removing before adding keeps exactly one subscription if the same picker window is
            // returned again.
            okno_towar.FormClosed -= new FormClosedEventHandler(okno_towar_FormClosed);
            okno_towar.FormClosed += new FormClosedEventHandler(okno_towar_FormClosed);
            // The dialog stays disabled until okno_towar_FormClosed re-enables it.
            this.Enabled = false;
        }

        /// <summary>
        /// Re-enables the form first, whatever the result. The IsDisposed check covers a dialog
        /// that was closed while the picker was open, and only an OK with a picked item replaces
        /// _dp.
        /// </summary>
        private void okno_towar_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            frm_towar_select towar = sender as frm_towar_select;
            if (!IsDisposed)
                if (towar != null)
                    if (towar.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        if (towar.Pozycja != null)
                        {
                            _dp.PropertyChanged -= new PropertyChangedEventHandler(_dp_PropertyChanged);

                            // Brutto mode and the current discount are put on the picked item
                            // before it becomes _dp and before the handler is attached, so they
                            // raise no control updates; the full refresh below shows them.
                            towar.Pozycja.Czy_cena_brutto = _czy_brutto;
                            towar.Pozycja.Rabat = num_rabat.Value;
                            _dp = towar.Pozycja;

                            _dp.PropertyChanged += new PropertyChangedEventHandler(_dp_PropertyChanged);
                            _dp_PropertyChanged(this, new PropertyChangedEventArgs("all"));
                        }

                        // obliczenie ceny jezeli wymagane
                        if (_dp.Towar_id > 0)
                            OnCalculatePrice(num_cena, num_cena.Value);
                    }
        }

        /// <summary>
        /// Editing the name of a linked position asks once whether to keep the link; any answer
        /// other than Yes clears Towar_id and Cenaz, making it a free-text position. Every edit
        /// hides the calculator.
        /// </summary>
        private void cmb_towar_TextUpdate(object sender, EventArgs e)
        {
            if (_dp.Towar_id > 0)
                if (qTowar)
                {
                    if (MessageBox.Show(this, "Czy zachować powiązanie z wybranym indeksem ?",
                        "Zmiana nazwy", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        != System.Windows.Forms.DialogResult.Yes)
                    {
                        _dp.Towar_id = 0;
                        _dp.Cenaz = 0;
                    }
                    qTowar = false;
                }
            OnHideCalculator();
        }

        /// <summary>
        /// Errors are reported and not rethrown, so the dialog stays open with an empty unit list;
        /// the cursor is restored on both paths.
        /// </summary>
        private void poz_jm_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_jm);

                this.Cursor = Cursors.Default;
            }
            catch (Exception Err)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania jednostek miar", Err);
            }
        }

        private void poz_st_vat_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, poz_st_vat);

                this.Cursor = Cursors.Default;
            }
            catch (Exception Err)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania stawek VAT", Err);
            }
        }

        /// <summary>
        /// Builds a rate from the selected row's vat_id and vat_prc with empty text fields; when
        /// the selected item is not a DataRowView, _dp keeps its previous rate.
        /// </summary>
        private void poz_st_vat_SelectedValueChanged(object sender, EventArgs e)
        {
            if (poz_st_vat.SelectedItem is DataRowView)
                _dp.VATSTawka = new StawkaVAT((long)(poz_st_vat.SelectedItem as DataRowView)["vat_id"],
                    "", "", (short)(poz_st_vat.SelectedItem as DataRowView)["vat_prc"], "", "");

        }

        #endregion

        #region funkcje

        /// <summary>
        /// Copies one stored position into _dp and the controls; any failure, including a wrong row
        /// count, ends in a message box and leaves the dialog open.
        /// </summary>
        private void dokzao_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // pobranie danych
                DataTable dt = SQL.DokZaoWyc.pDokZaoWyc_lst_poz(App.SQLConnection, null, _zaowyc_poz_id, null);

                // Exactly one row is required, for example 0 rows for a deleted position raise an
                // error.
                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokZaoWyc_lst_poz zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                // A NULL in the database arrives as DBNull, which fails the is-long test and
                // becomes 0; the same applies to towar_id below.
                _zaowyc_poz_id_nad = (dt.Rows[0]["zaowyc_poz_id_nad"] is long) ?
                    (long)dt.Rows[0]["zaowyc_poz_id_nad"] : 0;
                // AutoCalculate stays off while the stored figures are copied in one by one, and
                // is switched on only after the full refresh, so the saved netto, vat and brutto
                // are shown as stored.
                _dp.AutoCalculate = false;

                _dp.Towar_id = (dt.Rows[0]["towar_id"] is long) ?
                    (long)dt.Rows[0]["towar_id"] : 0;
                _dp.Cenaz = (decimal)dt.Rows[0]["cenaz"];
                _dp.Towar = dt.Rows[0]["towar"].ToString();

                _dp.Jm_id = (long)dt.Rows[0]["jm_id"];
                _dp.Jm = dt.Rows[0]["jm"].ToString();

                // vat_prc is read as decimal and cast to short, dropping any fraction, for example
                // 23.00 becomes 23.
                _dp.VATSTawka = new StawkaVAT((long)dt.Rows[0]["vat_id"], "", "",
                        (short)(decimal)dt.Rows[0]["vat_prc"], "", "");

                _dp.Czy_cena_brutto = _czy_brutto;

                _dp.Cenbaz = (decimal)dt.Rows[0]["cenbaz"];
                _dp.Cena = (decimal)dt.Rows[0]["cena"];

                _dp.Ilosc = (decimal)dt.Rows[0]["ilosc"];
                _dp.Cenan = (decimal)dt.Rows[0]["cenan"];
                _dp.Cenab = (decimal)dt.Rows[0]["cenab"];

                _dp.Rabat = (decimal)dt.Rows[0]["rabat"];
                _dp.Netto = (decimal)dt.Rows[0]["netto"];
                _dp.Vat = (decimal)dt.Rows[0]["vat"];
                _dp.Brutto = (decimal)dt.Rows[0]["brutto"];
                // Positions flagged czy_rabat_brak get a read-only discount field.
                num_rabat.ReadOnly = (bool)dt.Rows[0]["czy_rabat_brak"];
                _dp_PropertyChanged(this, new PropertyChangedEventArgs("all"));

                _dp.AutoCalculate = true;

                txt_opis.Text = dt.Rows[0]["opis"].ToString();

                // The label tells which price kind num_cenab is showing.
                lbl_cena_typ.Text = _czy_brutto ? "Cena B." : "Cena N.";

                this.Cursor = Cursors.Default;
            }
            catch (Exception Err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + Err.Message + "]", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Zapis i Anulowanie zmian
        
        /// <summary>
        /// A button of type Zamknij only closes with OK and saves nothing. Otherwise a VAT rate is
        /// required before anything is written.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // jezeli przycisk zamknij
            if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            long poz_st_vat_id = 0;
            if (poz_st_vat.SelectedValue is long)
                poz_st_vat_id = (long)poz_st_vat.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać stawkę VAT !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                poz_st_vat.Select();
                return;
            }
            
            SqlTransaction sqlTran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Working copy of the id passed by ref; for a new position it returns the created
                // id, and the field takes it only after commit.
                long poz_zaowyc_poz_id = _zaowyc_poz_id;
                decimal ret_oraz_roznica_wymusza= 0;
                short ret_kod_bledu = 0;
                string ret_ostrzezenie = "";

                // zapis danych do bazy
                sqlTran = App.SQLConnection.BeginTransaction();

                // A unit that is not selected is sent as 0; the name is taken from the combo text,
                // so a free-text position keeps its typed name.
                SQL.DokZaoWyc.pDokZaoWycPoz(App.SQLConnection, sqlTran,
                    ref poz_zaowyc_poz_id, _zaowyc_id, _zaowyc_poz_id_nad, _numer, _dp.Towar_id, cmb_towar.Text,
                    _dp.Ilosc, (cmb_jm.SelectedValue is long) ? (long)cmb_jm.SelectedValue : 0,
                    _dp.Cenbaz, _dp.Cena, _dp.Rabat,
                    _dp.Cenan, _dp.Cenab,
                    poz_st_vat_id, _dp.Vat_prc,
                    _dp.Netto, _dp.Vat, _dp.Brutto,
                    txt_opis.Text,
                    // parametry zwracane
                    ref ret_oraz_roznica_wymusza, ref ret_kod_bledu, ref ret_ostrzezenie);
                
                this.Cursor = Cursors.Default;
                                
                // A code of -100 or below rolls back, for example -100 rolls back while -99
                // commits; a non-empty warning without such a code is shown as information and the
                // save still commits.
                if (ret_kod_bledu <= -100)
                {
                    sqlTran.Rollback();

                    if (string.IsNullOrEmpty(ret_ostrzezenie))
                        ret_ostrzezenie = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, ret_ostrzezenie, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (!string.IsNullOrEmpty(ret_ostrzezenie))
                    MessageBox.Show(this, ret_ostrzezenie, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Commit comes before the id and dialog result are set, so a failed commit goes to
                // the catch with nothing changed on the form.
                sqlTran.Commit();

                _zaowyc_poz_id = poz_zaowyc_poz_id;

                DialogResult = DialogResult.OK;

                Close();

                DataChenged = false;
            }
            catch (Exception Err)
            {
                // Rollback is wrapped because the transaction may already be finished or never
                // started; its own error is dropped so the original error is the one reported.
                try
                {
                    sqlTran.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;

                App.OnError(this, "zapisu danych", Err);
            }
        }

        /// <summary>
        /// Closes without saving; DialogResult is not set to OK here.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Kalkulator cen

        /// <summary>
        /// Sends the calculator the current Cenaz, VAT percent and both unit prices, with the last
        /// three values 0, then moves focus to the given control.
        /// </summary>
        protected void OnCalculatePrice(Control control, decimal cena)
        {
            if (CalculatePrice != null)
                CalculatePrice(this, new KalkulatorEventArgs(
                    control,
                    null,
                    _dp.Cenaz,
                    _dp.Vat_prc,
                    _dp.Cenan,
                    _dp.Cenab,
                    0,
                    0,
                    0));

            if (control != null)
                control.Select();
        }
        /// <summary>
        /// Raised by OnCalculatePrice; subscribers come from outside this form through
        /// IKalkulatorCen.
        /// </summary>
        public event EventHandler<KalkulatorEventArgs> CalculatePrice;

        protected void OnHideCalculator()
        {
            if (HideCalculator != null)
                HideCalculator(this, EventArgs.Empty);
        }
        /// <summary>
        /// Raised on closing and on every edit of the goods name.
        /// </summary>
        public event EventHandler HideCalculator;
        
        /// <summary>
        /// Takes the gross or net result per _czy_brutto; setting a different value runs
        /// num_cena_ValueChanged, so _dp.Cena and Cenbaz follow, and a linked item raises
        /// CalculatePrice again.
        /// </summary>
        public void SetPrice(KalkulatorEventArgs e)
        {
            if (_czy_brutto)
                num_cena.Value = e.Cenab;
            else
                num_cena.Value = e.Cenan;
        }

        #endregion
    }
}
