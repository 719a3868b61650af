/*
 * Edit dialog for a single decree row that belongs to the parent record given as rmk_id. The
 * constructor only stores the ids and the date. OnShown fills both account boxes through
 * FinKonto.pFinKontoWyborXD and then, for an existing row, runs data_load. OK checks both accounts
 * with pFinKontoGet and writes the row through pFinRmkDek inside a transaction, committing only
 * when the returned status is above -100. _plan_id is passed by ref to the account queries and
 * read by the later lookups, so the account loads must run before data_load or the save.
 */
using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL.Finanse;
using miroTra.SQL.Finanse;
using ZenriBex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace miroTra.Finanse
{
    public partial class frm_fin_rmk_dek_edit : FormList
    {
        /// <summary>
        /// Starts at 0 and is passed by ref to every pFinKontoWyborXD call; GetKontoByKonto and
        /// pFinKontoGet read whatever value those calls leave here.
        /// </summary>
        private long _plan_id;
        /// <summary>
        /// Date passed unchanged to every account query.
        /// </summary>
        private DateTime _data;
        /// <summary>
        /// Zero or less means a new row, so data_load is skipped; it is overwritten only after a
        /// successful commit.
        /// </summary>
        private long _rmk_dek_id;
        private long _rmk_id;
        public long Rmk_id
        {
            get { return _rmk_id; }
        }
        /// <summary>
        /// After OK on a new row this holds the id returned by pFinRmkDek; otherwise it is the
        /// constructor value.
        /// </summary>
        public long RmkDek_id
        {
            get { return _rmk_dek_id; }
        }

        /// <summary>
        /// Only stores the arguments; nothing is queried until the form is shown.
        /// </summary>
        public frm_fin_rmk_dek_edit(long rmk_id, long rmk_dek_id, DateTime data)
        {
            InitializeComponent();
            _rmk_id = rmk_id;
            _rmk_dek_id = rmk_dek_id;
            _data = data;
        }

        //Zamiana działania klawisza Enter
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus forward, wrapping to the first control, instead of pressing the
            // default button; a focused Button still receives Enter. Controls with TabStop false,
            // such as num_sort, are skipped.
            if (keyData == System.Windows.Forms.Keys.Enter && !(this.ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // Closes without setting DialogResult, so the caller sees the default result.
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        } 
        
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before the blocking queries below.
            Application.DoEvents();
            txt_konto_wn_load();
            txt_konto_ma_load();
            // The account lists load first because data_load reads _plan_id, which they may set.
            if (_rmk_dek_id > 0)
                data_load();
            // Cleared after loading so that the values filled in above do not leave it set.
            DataChenged = false;
        }

        private void txt_konto_wn_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The handler is removed before the source is replaced and added once afterwards,
                // so repeated loads do not attach it twice.
                txt_konto_wn.DataNeeded -= new System.EventHandler(this.txt_fin_konto_DataNeeded);
                txt_konto_wn.DataSource = FinKonto.pFinKontoWyborXD(App.SQLConnection, ref _plan_id, 0, _data);
                txt_konto_wn.DataNeeded += new System.EventHandler(this.txt_fin_konto_DataNeeded);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // A failure leaves the box without a list and the form stays open; this path uses
                // a message box, not App.OnError.
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the WN load, but queried separately for the MA box.
        /// </summary>
        private void txt_konto_ma_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                txt_konto_ma.DataNeeded -= new System.EventHandler(this.txt_fin_konto_DataNeeded);
                txt_konto_ma.DataSource = FinKonto.pFinKontoWyborXD(App.SQLConnection, ref _plan_id, 0, _data);
                txt_konto_ma.DataNeeded += new System.EventHandler(this.txt_fin_konto_DataNeeded);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Shared by both account boxes. It takes the last non-zero KontoX among the box's first
        /// ten parts, fetches the accounts for it and merges them into the table the box already
        /// uses. For example, parts 0 and 1 with KontoX 5 and 12 give RodzajX 12; with no set part
        /// RodzajX stays 0, the same argument as the initial load. DataTable.Merge appends the
        /// fetched rows, or updates matching ones when the table has a primary key.
        /// </summary>
        private void txt_fin_konto_DataNeeded(object sender, EventArgs e)
        {
            TextBoxKonto txt = sender as TextBoxKonto;
            // Returns without action if the sender is not a TextBoxKonto or its source is not a
            // DataTable.
            if (txt == null || !(txt.DataSource is DataTable))
                return;

            DataTable dtKonta = txt.DataSource as DataTable;
            if (dtKonta == null)
                return;

            long RodzajX = 0;
            // Reads indices 0 to 9, so _parts must have at least ten entries; later non-zero parts
            // override earlier ones.
            for (int i = 0; i < 10; i++)
            {
                if (txt._parts[i] != null && txt._parts[i].KontoX != 0)
                    RodzajX = txt._parts[i].KontoX;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable dtKonto = FinKonto.pFinKontoWyborXD(App.SQLConnection, ref _plan_id, RodzajX, _data);
                dtKonta.Merge(dtKonto);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania kont", ex);
            }
        }

        /// <summary>
        /// Fills the controls from the one row returned for the parent and row id, and does nothing
        /// when _rmk_id is not positive. Any row count other than one throws and is reported by the
        /// outer catch.
        /// </summary>
        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (_rmk_id > 0)
                {
                    DataTable dt2 = FinRmkDek.pFinRmkDek_lst(App.SQLConnection, null, _rmk_id, _rmk_dek_id);
                    if (dt2.Rows.Count != 1)
                        throw new ArgumentOutOfRangeException("Procedura pFinRmkDek_lst zwróciła nieprawidłową liczbę wierszy (" + dt2.Rows.Count + ")");
                    DataRow d = dt2.Rows[0];

                    // The sort column must unbox as short; another type throws here and the rest
                    // of the fields stay unfilled.
                    num_sort.Value = (short)d["sort"];
                    // A share of zero is shown as an empty box, and the save turns an empty box
                    // back into 0, so zero and empty are stored the same.
                    if ((decimal)d["udzial"] == 0)
                        num_udzial.Value = null;
                    else
                        num_udzial.Value = (decimal)d["udzial"];

                    txt_opis.Text = d["opis"].ToString();

                    // Each account has its own try, so a missing WN account is reported and the MA
                    // account still loads.
                    if (!string.IsNullOrEmpty(d["konto_wn"].ToString()))
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            DataTable tblKontoWN = FinKonto.GetKontoByKonto(App.SQLConnection, _plan_id, d["konto_wn"].ToString());
                            // Exactly one match is required; none or several leaves the box empty
                            // and reports an error.
                            if (tblKontoWN.Rows.Count != 1)
                                throw new Exception("Nie znaleziono konta " + d["konto_wn"].ToString());
                            txt_konto_wn.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(tblKontoWN.Rows[0]));
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "pobierania konta WN", ex);
                        }
                    }

                    if (!string.IsNullOrEmpty(d["konto_ma"].ToString()))
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            DataTable tblKontoMA = FinKonto.GetKontoByKonto(App.SQLConnection, _plan_id, d["konto_ma"].ToString());
                            if (tblKontoMA.Rows.Count != 1)
                                throw new Exception("Nie znaleziono konta " + d["konto_ma"].ToString());
                            txt_konto_ma.SetPartByKontoX(SytaVo.SQL.Typy.DFinKonto.Poz.Parse(tblKontoMA.Rows[0]));
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "pobierania konta MA", ex);
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// If the button's type is Zamknij, the dialog only closes and nothing is saved.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.Close();
                return;
            }
            // Stays null during the two account checks, so they run outside any transaction; a
            // failure before BeginTransaction reaches the catch with trans still null.
            SqlTransaction trans = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                string RodzajSymbol = "";
                long RodzajX = 0;
                string RodzajNazwa = "";
                long RodzajKB = 0;
                long RodzajMR = 0;
                short RodzajPR = 0;
                string RodzajOpis = "";
                // Status -100 or lower rejects the WN account, showing the returned text or a
                // default message. The other outputs are not used.
                FinKonto.pFinKontoGet(App.SQLConnection, trans, _plan_id, txt_konto_wn.SQLFinKonto, ref RodzajX, ref RodzajSymbol, ref RodzajNazwa, ref RodzajKB, ref RodzajMR, ref RodzajPR, ref RodzajOpis);
                if (RodzajPR <= -100)
                {
                    if (string.IsNullOrEmpty(RodzajOpis))
                        RodzajOpis = "Wystąpił nieznany bład podczas wyznaczania konta WN!";
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, RodzajOpis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reset so that a status or message left by the WN check cannot be read as the MA
                // result.
                RodzajPR = 0;
                RodzajOpis = "";
                FinKonto.pFinKontoGet(App.SQLConnection, trans, _plan_id, txt_konto_ma.SQLFinKonto, ref RodzajX, ref RodzajSymbol, ref RodzajNazwa, ref RodzajKB, ref RodzajMR, ref RodzajPR, ref RodzajOpis);
                if (RodzajPR <= -100)
                {
                    if (string.IsNullOrEmpty(RodzajOpis))
                        RodzajOpis = "Wystąpił nieznany bład podczas wyznaczania konta MA!";
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, RodzajOpis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                RodzajPR = 0;
                RodzajOpis = "";

                // Local copy, so a rolled-back save leaves _rmk_dek_id unchanged.
                long rmk_dek_id = _rmk_dek_id;

                trans = App.SQLConnection.BeginTransaction();
                // Stores the account texts as typed, an empty share as 0 and the sort value cast
                // to short.
                FinRmkDek.pFinRmkDek(App.SQLConnection, trans, ref rmk_dek_id, _rmk_id, (short)num_sort.Value, txt_konto_wn.Text, txt_konto_ma.Text, num_udzial.Value.HasValue ? num_udzial.Value.Value : 0m, txt_opis.Text, ref RodzajPR, ref RodzajOpis);

                this.Cursor = Cursors.Default;
                // Status -255 or lower always shows the generic message; -254 to -100 shows
                // RodzajOpis when it is set. For example, -150 with text shows that text and -300
                // shows the generic one. After a rollback the dialog stays open for correction.
                if (RodzajPR <= -255)
                {
                    trans.Rollback();
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (RodzajPR <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(RodzajOpis))
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, RodzajOpis, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    trans.Commit();
                    _rmk_dek_id = rmk_dek_id;
                    // Set before Close so the caller can tell a saved row apart from Escape or
                    // Anuluj.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Wrapped in its own try because trans may be null or already ended here; only
                    // the original exception is reported.
                    trans.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult.
            this.Close();
        }
    }
}
