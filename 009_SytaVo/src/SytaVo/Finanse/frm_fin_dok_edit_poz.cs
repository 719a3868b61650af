/*
 * A dialog that shows or creates a single accounting document with one or two positions, each
 * pairing a debit (WN) and a credit (MA) account with an amount. Given an existing document id,
 * OnShown loads the header and positions from the database and switches the form to read-only
 * preview; otherwise it prefills from the caller's DataRow and the OK handler writes a header, a
 * WN position and an MA position, plus a settlement call, in one SQL transaction. The fields
 * _plan_id and _waluta_id are filled during loading and later drive both the account lists and the
 * save.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    public partial class frm_fin_dok_edit_poz : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Row supplied by the caller; used for prefilling when no document id is given, and its
        /// finrozr_id column is read again on save.
        /// </summary>
        private DataRow _row;
        /// <summary>
        /// Account plan id, taken from the loaded position or from _row; every account list query
        /// is filtered by it, so it must be set before any poz_konto*_load call.
        /// </summary>
        private long _plan_id;
        /// <summary>
        /// Currency id from the same source, passed unchanged into both position writes.
        /// </summary>
        private long _waluta_id;
        /// <summary>
        /// Document id: greater than zero means an existing document opened for preview; after a
        /// successful save it holds the id returned through pFinDok.
        /// </summary>
        private long _findok_id;

        /// <summary>
        /// Lets the caller read the saved document id once the dialog has closed with
        /// DialogResult.OK.
        /// </summary>
        public long Findok_id { get { return _findok_id; } }

        /// <summary>
        /// A findok_id of zero or less selects the create path; the row may then be null, in which
        /// case findok_load fills nothing and the fields keep their defaults.
        /// </summary>
        public frm_fin_dok_edit_poz(DataRow row , long findok_id)
        {
            InitializeComponent();

            _row = row;
            _findok_id = findok_id;

            // Setting the posting date first also cascades through the ValueChanged handlers to
            // the document and operation dates; the two assignments after it set the same value
            // explicitly.
            dtp_data_dok.Value = App.BierzacaDataDok;
            dtp_data_ksi.Value = App.BierzacaDataDok;
            dtp_data_ope.Value = App.BierzacaDataDok;
        }

        /// <summary>
        /// Enter behaves like Tab by moving focus forward with wrap-around, except when a Button
        /// has focus so that pressing it still works; Escape closes the dialog without a result.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && !(this.ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            // Loading runs here rather than in the constructor so the form is already on screen;
            // DoEvents lets it paint before the blocking database calls.
            base.OnShown(e);
            Application.DoEvents();
            // Both combos are filled before findok_load because assigning SelectedValue only
            // selects something once the matching items are present.
            cmb_findoktyp_load();
            cmb_folder_load();

            findok_load();

            // An existing document is shown read-only and the OK button is turned into a close
            // button, which btn_ok_Click checks first.
            if (_findok_id > 0)
            {
                this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Podglad;
                this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
            }
            else
            {
                // A new document uses only the first position panel, so the second is hidden and
                // the form shrinks by its height to leave no gap.
                pan_poz2.Visible = false;
                this.Height = this.Height - this.pan_poz2.Height;
            }
        }

        /// <summary>
        /// Fills the document-type combo; a failure is reported in a message box and the form stays
        /// open with an empty list.
        /// </summary>
        private void cmb_findoktyp_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_findoktyp);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the folder combo in the same way, with the same error handling.
        /// </summary>
        private void cmb_folder_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_folder);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives both first-position account boxes a top-level account list for the current plan
        /// (parent KontoX 0) and wires lazy loading of deeper levels.
        /// </summary>
        private void poz_konto1_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Detaching before attaching means a repeated call still leaves exactly one
                // subscription per box; the handler is attached only after both sources are set.
                poz_konto1_wn.DataNeeded -= poz_konto_DataNeeded;
                poz_konto1_ma.DataNeeded -= poz_konto_DataNeeded;

                // Each box gets the result of its own query call rather than one table shared
                // between them.
                poz_konto1_wn.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, _plan_id, 0);
                poz_konto1_ma.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, _plan_id, 0);

                poz_konto1_wn.DataNeeded += new EventHandler(poz_konto_DataNeeded);
                poz_konto1_ma.DataNeeded += new EventHandler(poz_konto_DataNeeded);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as poz_konto1_load but for the second position's boxes; called only when the loaded
        /// document has a second position.
        /// </summary>
        private void poz_konto2_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                poz_konto2_wn.DataNeeded -= poz_konto_DataNeeded;
                poz_konto2_ma.DataNeeded -= poz_konto_DataNeeded;

                poz_konto2_wn.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, _plan_id, 0);
                poz_konto2_ma.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, _plan_id, 0);

                poz_konto2_wn.DataNeeded += new EventHandler(poz_konto_DataNeeded);
                poz_konto2_ma.DataNeeded += new EventHandler(poz_konto_DataNeeded);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Invoked by a TextBoxKonto when it needs more accounts; fetches the children of the
        /// deepest chosen account part and merges them into the box's existing DataTable.
        /// </summary>
        private void poz_konto_DataNeeded(object sender, EventArgs e)
        {            
            SytaVo.Controls.TextBoxKonto TextBoxKonto = sender as SytaVo.Controls.TextBoxKonto;
            // Boxes whose DataSource is not a DataTable are ignored, as there is no table to merge
            // into.
            if (TextBoxKonto == null ||!(TextBoxKonto.DataSource is DataTable)) return;
            DataTable Mdl = TextBoxKonto.DataSource as DataTable;
            if (Mdl == null) return;

            long KontoX = 0;

            // Scans all ten parts and keeps the last non-zero KontoX, i.e. the deepest level
            // chosen; e.g. parts 0 and 1 holding 5 and 12 give KontoX = 12, and no parts chosen
            // gives 0, the top level.
            for (int i = 0; i < 10; i++)if (TextBoxKonto._parts[i] != null && TextBoxKonto._parts[i].KontoX != 0) KontoX = TextBoxKonto._parts[i].KontoX;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable KontoTable = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, _plan_id, KontoX);
                // Merge adds the fetched rows to the table already bound to the box, so previously
                // loaded levels stay available.
                Mdl.Merge(KontoTable);
             
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the form either from the database (existing document) or from _row (new document);
        /// any exception not caught by an inner block, including a wrong row count, aborts the rest
        /// of loading and is shown as a message.
        /// </summary>
        private void findok_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (_findok_id > 0)
                {
                    // Queries by document id over the full SQL Server date range so that no date
                    // filter can hide the document.
                    DataTable Mdl = FinDok.pFinDok_lst(App.SQLConnection, null, _findok_id, 0, 0, SqlDateTime.MinValue.Value, SqlDateTime.MaxValue.Value, null);
                    
                    // Exactly one header row is required; zero or several rows are treated as an
                    // error.
                    if (Mdl.Rows.Count != 1) throw new ArgumentOutOfRangeException("Procedura pFinDok_lst zwróciła nieprawidłową liczbę wierszy (" + Mdl.Rows.Count + ")");
                    
                    DataRow Row = Mdl.Rows[0];

                    cmb_findoktyp.SelectedValue = Row["findoktyp_id"] != DBNull.Value ? (long)Row["findoktyp_id"] : 0;
                    txt_identyfikator.Text = Row["identyfikator"].ToString();
                    cmb_folder.SelectedValue = Row["folder_id"];
                    cmb_findoktyp.SelectedValue = Row["findoktyp_id"];
                    // Order matters: the posting date cascades into the document and operation
                    // dates, which are then overwritten with their own stored values; reversing
                    // the order would lose those values.
                    dtp_data_ksi.Value = (DateTime)Row["data_ksi"];
                    dtp_data_dok.Value = (DateTime)Row["data_dok"];
                    dtp_data_ope.Value = (DateTime)Row["data_ope"];
                    txt_opis.Text = Row["opis"].ToString();


                    // Positions of this document; the form can show one or two, so any other count
                    // is rejected.
                    Mdl = FinDok.pFinDok_lst_Poz(App.SQLConnection, null, 0, _findok_id, 0);

                    if (Mdl.Rows.Count != 1 && Mdl.Rows.Count != 2) throw new ArgumentOutOfRangeException("Procedura pFinDok_lst_Poz zwróciła nieprawidłową liczbę wierszy (" + Mdl.Rows.Count + ")");

                    Row = Mdl.Rows[0];
                    // Plan and currency come from the first position and must be set before
                    // poz_konto1_load, which queries accounts for _plan_id.
                    _plan_id = (long)Row["plan_id"];
                    _waluta_id = (long)Row["waluta_id"];

                    poz_konto1_load();
                    poz_kwota1_pln.Value = (decimal)Row["kwota_pln"];

                    // The account is restored only when the column holds a positive long; DBNull
                    // or zero leaves the box empty.
                    if (Row["konto_ma_id"] is long && (long)Row["konto_ma_id"] > 0)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            // Looks up the full account record by id so the box can rebuild its
                            // parts; failures here are reported through App.OnError and loading
                            // continues with the next account.
                            DataTable Mdls = FinKonto.pFinKontoGetX(App.SQLConnection, (long)Row["konto_ma_id"]);
                            if (Mdls.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + Mdls.Rows.Count);

                            poz_konto1_ma.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(Mdls.Rows[0]));
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "konta MA", ex);
                        }
                    }
                    if (Row["konto_wn_id"] is long && (long)Row["konto_wn_id"] > 0)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            DataTable Mdls = FinKonto.pFinKontoGetX(App.SQLConnection, (long)Row["konto_wn_id"]);
                            if (Mdls.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + Mdls.Rows.Count);

                            poz_konto1_wn.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(Mdls.Rows[0]));
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "konta WN", ex);
                        }
                    }

                    // A second position row fills the second panel with the same steps; otherwise
                    // the panel is hidden and the form shrinks.
                    if (Mdl.Rows.Count > 1)
                    {
                        Row = Mdl.Rows[1];

                        poz_konto2_load();
                        poz_kwota2_pln.Value = (decimal)Row["kwota_pln"];

                        if (Row["konto_ma_id"] is long && (long)Row["konto_ma_id"] > 0)
                        {
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;

                                DataTable Mdls = FinKonto.pFinKontoGetX(App.SQLConnection, (long)Row["konto_ma_id"]);
                                if (Mdls.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + Mdls.Rows.Count);

                                poz_konto2_ma.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(Mdls.Rows[0]));
                                this.Cursor = Cursors.Default;
                            }
                            catch (Exception ex)
                            {
                                this.Cursor = Cursors.Default;
                                App.OnError(this, "konta MA", ex);
                            }
                        }
                        if (Row["konto_wn_id"] is long && (long)Row["konto_wn_id"] > 0)
                        {
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;

                                DataTable Mdls = FinKonto.pFinKontoGetX(App.SQLConnection, (long)Row["konto_wn_id"]);
                                if (Mdls.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + Mdls.Rows.Count);

                                poz_konto2_wn.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(Mdls.Rows[0]));
                                this.Cursor = Cursors.Default;
                            }
                            catch (Exception ex)
                            {
                                this.Cursor = Cursors.Default;
                                App.OnError(this, "konta WN", ex);
                            }
                        }
                    }
                    else
                    {
                        pan_poz2.Visible = false;
                        this.Height = this.Height - this.pan_poz2.Height;                        
                    }
                }
                else if (_row != null)
                {
                    // Create path: the header, first position amount and accounts are copied from
                    // the caller's row; findoktyp_id falls back to 0 when it is DBNull.
                    cmb_findoktyp.SelectedValue = _row["findoktyp_id"] != DBNull.Value ? (long)_row["findoktyp_id"] : 0;
                    txt_identyfikator.Text = _row["identyfikator"].ToString();
                    cmb_folder.SelectedValue = _row["folder_id"];
                    cmb_findoktyp.SelectedValue = _row["findoktyp_id"];
                    dtp_data_ksi.Value = (DateTime)_row["data_ksi"];
                    dtp_data_dok.Value = (DateTime)_row["data_dok"];
                    dtp_data_ope.Value = (DateTime)_row["data_ope"];
                    txt_opis.Text = _row["opis"].ToString();

                    poz_kwota1_pln.Value = (decimal)_row["kwota_pln"];

                    // Set before poz_konto1_load for the same reason as in the database path.
                    _plan_id = (long)_row["plan_id"];
                    _waluta_id = (long)_row["waluta_id"];

                    poz_konto1_load();

                    if (_row["konto_ma_id"] is long && (long)_row["konto_ma_id"] > 0)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            DataTable Mdls = FinKonto.pFinKontoGetX(App.SQLConnection, (long)_row["konto_ma_id"]);
                            if (Mdls.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + Mdls.Rows.Count);

                            poz_konto1_ma.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(Mdls.Rows[0]));
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "konta MA", ex);
                        }
                    }
                    if (_row["konto_wn_id"] is long && (long)_row["konto_wn_id"] > 0)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            DataTable Mdls = FinKonto.pFinKontoGetX(App.SQLConnection, (long)_row["konto_wn_id"]);
                            if (Mdls.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + Mdls.Rows.Count);

                            poz_konto1_wn.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(Mdls.Rows[0]));
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "konta WN", ex);
                        }
                    }                    
                }
  
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the header and the first position's two postings inside one transaction, retrying
        /// when the server returns a warning the user answers.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // In preview mode the button only closes the dialog.
            if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij) { Close(); return; }

            long Findoktyp_id = 0;
            // A combo without a long selection sends id 0.
            if (cmb_findoktyp.SelectedValue is long) Findoktyp_id = (long)cmb_findoktyp.SelectedValue;

            long Folder_id = 0;
            if (cmb_folder.SelectedValue is long) Folder_id = (long)cmb_folder.SelectedValue;

            SqlTransaction Transakcja = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Working copy of the document id, passed by ref to the header procedure; it is
                // copied back to _findok_id only after commit.
                long tmp_findok = _findok_id;
                short returnValue = 0;
                short ErrorCode = 0;
                string ErrorText = "";

                // Each pass opens a new transaction; every failure path rolls it back before
                // continuing, and continue jumps to the loop test, so ErrorCode decides whether
                // another attempt is made.
                do
                {
                    Transakcja = App.SQLConnection.BeginTransaction();

                    // NAGŁÓWEK
                    FinDok.pFinDok(App.SQLConnection, Transakcja, ErrorCode, ref tmp_findok, _plan_id, Folder_id, Findoktyp_id, txt_identyfikator.Text, dtp_data_ksi.Value.Date, dtp_data_dok.Value.Date, dtp_data_ope.Value.Date, false, true, false, txt_opis.Text, "", 0, PS_Usr.Nazwa, ref returnValue, ref ErrorText);

                    // Return codes: -255 or lower is an unexpected error, -254 to -200 a warning
                    // needing confirmation, -199 to -100 an error with text, and anything above
                    // -100 lets the save proceed.
                    this.Cursor = Cursors.Default;
                    
                    // KOMUNIKAT BŁĘDU
                    if (returnValue <= -255) { Transakcja.Rollback(); MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }
                    else if (returnValue <= -200) { Transakcja.Rollback(); if (MessageBox.Show(this, ErrorText, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) ErrorCode = returnValue; else ErrorCode = (short)(-1 * returnValue); continue; }
                    else if (returnValue <= -100) { Transakcja.Rollback(); if (string.IsNullOrEmpty(ErrorText)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); else MessageBox.Show(this, ErrorText, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }


                    this.Cursor = Cursors.WaitCursor;

                    // WN
                    long tmp_poz = 0;
                    // Debit posting: the WN account with no credit account, using the first amount
                    // for both amount arguments and the operation date as an extra date.
                    FinDok.pFinDokPoz(App.SQLConnection, Transakcja, ref tmp_poz, tmp_findok, 1, poz_konto1_wn.SQLFinKonto, null, "", dtp_data_ksi.Value.Date, dtp_data_dok.Value.Date, dtp_data_ope.Value.Date, true, false, dtp_data_ope.Value.Date, poz_kwota1_pln.Value, poz_kwota1_pln.Value, 0, _waluta_id, true, 1, "", PS_Usr.Nazwa, ref returnValue, ref ErrorText);

                    this.Cursor = Cursors.Default;

                    // KOMUNIKAT BŁĘDU
                    if (returnValue <= -255) { Transakcja.Rollback(); MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }
                    else if (returnValue <= -100) { Transakcja.Rollback(); if (string.IsNullOrEmpty(ErrorText)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); else MessageBox.Show(this, ErrorText, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }

                    this.Cursor = Cursors.WaitCursor;

                    // MA
                    tmp_poz = 0;
                    // Credit posting: the mirror of the WN call, with no debit account and the MA
                    // account, for the same amount; only the first panel's values are written.
                    FinDok.pFinDokPoz(App.SQLConnection, Transakcja, ref tmp_poz, tmp_findok, 1, null, poz_konto1_ma.SQLFinKonto, "", dtp_data_ksi.Value.Date, dtp_data_dok.Value.Date, dtp_data_ope.Value.Date, true, false, dtp_data_ope.Value.Date, poz_kwota1_pln.Value, poz_kwota1_pln.Value, 0, _waluta_id, true, 1, "", PS_Usr.Nazwa, ref returnValue, ref ErrorText);

                    this.Cursor = Cursors.Default;

                    // KOMUNIKAT BŁĘDU
                    if (returnValue <= -255) { Transakcja.Rollback(); MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }
                    else if (returnValue <= -100) { Transakcja.Rollback(); if (string.IsNullOrEmpty(ErrorText)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); else MessageBox.Show(this, ErrorText, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }
                    
                    // Runs the settlement step for the caller row's finrozr_id against the saved
                    // document, inside the same transaction.
                    FinRoz.pFinRozRozRKursDok(App.SQLConnection, Transakcja, (long)_row["finrozr_id"], (long)tmp_findok, ref returnValue, ref ErrorText);

                    this.Cursor = Cursors.Default;

                    // KOMUNIKAT BŁĘDU
                    if (returnValue <= -255) { Transakcja.Rollback(); MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }
                    else if (returnValue <= -100) { Transakcja.Rollback(); if (string.IsNullOrEmpty(ErrorText)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); else MessageBox.Show(this, ErrorText, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); ErrorCode = 0; continue; }


                    // Nothing is persisted before this commit; any earlier rollback discards the
                    // header and both postings together.
                    Transakcja.Commit();


                    // Published through Findok_id so the caller can use the new or updated id.
                    _findok_id = tmp_findok;
                    DialogResult = DialogResult.OK;

                    Close();

                    // Zakonczenie pętli
                    ErrorCode = 0;
                } while (ErrorCode != 0);

            }
            catch (Exception ex)
            { try { Transakcja.Rollback(); } catch { } this.Cursor = Cursors.Default; MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Closes without setting a dialog result.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Changing the posting date copies it to the document date, which in turn triggers
        /// dtp_data_dok_ValueChanged and copies it on to the operation date.
        /// </summary>
        private void dtp_data_ksi_ValueChanged(object sender, EventArgs e)
        {
            dtp_data_dok.Value = dtp_data_ksi.Value;
        }

        /// <summary>
        /// Copies the document date to the operation date; editing the operation date alone changes
        /// nothing else.
        /// </summary>
        private void dtp_data_dok_ValueChanged(object sender, EventArgs e)
        {
            dtp_data_ope.Value = dtp_data_dok.Value;
        }
    }
}
