/*
 * Edits or creates a fast-sale product entry: the user picks a base product in a separate selector
 * window, enters a name and net and gross prices, and the entry is saved by a stored procedure
 * inside a transaction. A positive fast_id passed to the constructor means edit mode, and the
 * existing row is loaded when the form is shown. Product choice is asynchronous: the combo opens
 * the selector as an MDI child and disables this form, and the selector's FormClosed handler
 * copies the chosen product's data back. The price calculator is created in Shown, so loading and
 * the selector callback rely on Shown having run first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Towary;

namespace SytaVo.DokSprFast
{
    public partial class frm_towar_fast_edit : FormList
    {
        /// <summary>
        /// Ids of the chosen VAT rate, base product and fast-sale entry; 0 means none is chosen yet
        /// or the entry is new.
        /// </summary>
        private Int64 _vat_id;
        private Int64 _towar_id;
        private Int64 _fast_id;

        /// <summary>
        /// Holds the rate and both price fields; null until Shown, so setting VatPrc before then
        /// would throw.
        /// </summary>
        private KalkulatorCen icalc;
        
        /// <summary>
        /// After a successful OK, holds the id returned by the save procedure, which for a new
        /// entry is the newly assigned id.
        /// </summary>
        public Int64 Fast_id
        {
            get { return this._fast_id; }
        }
        
        public frm_towar_fast_edit(Int64 fast_id)
        {
            InitializeComponent();

            this._fast_id = fast_id;
        }

        /// <summary>
        /// Enter moves focus to the next control unless a Button is active, so Enter on a button
        /// still clicks it; Escape closes without setting DialogResult.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //jeżeli aktywny jest przycisk, to klawisz przekazywany jest dalej
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);                    
                return true;
            }

            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        private void frm_towar_fast_Shown(object sender, System.EventArgs e)
        {
            if (this._fast_id > 0)
                this.Text = "Towar szybkiej sprzedaży - edycja";
            else
                this.Text = "Towar szybkiej sprzedaży - nowy";
            
            // Lets the new title paint before the possibly slow database load.
            Application.DoEvents();

            //inicjuj pomocnicza klase przeliczani cen
            this.icalc = new KalkulatorCen(null, null, null, this.num_netto, this.num_brutto, null, null);
            
            if (_fast_id > 0)
            {
                typrej_load();
            }
        }

        private void cmb_towar_KeyDown(object sender, KeyEventArgs e)
        {
            // Only an empty, writable combo reacts, and only to digits or letters; the typed
            // character becomes the selector's filter and the key is suppressed so it does not
            // also land in the combo.
            if (cmb_towar.Enabled && !cmb_towar.ReadOnly && string.IsNullOrEmpty(cmb_towar.Text) && VisualSettings.IsDigitOrLetter(e))
            {
                ShowWyborTowaru(VisualSettings.KeysToChar(e).ToString());
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_towar_DropDown(object sender, EventArgs e)
        {
            ShowWyborTowaru("");
        }

        /// <summary>
        /// The current product is passed to the selector as a stub carrying only its id, so the
        /// selector can preselect it.
        /// </summary>
        private void ShowWyborTowaru(string filtr)
        {
            Towar faktura_poz = null;

            if (_towar_id > 0)
            {
                faktura_poz = new Towar();
                faktura_poz.Towar_id = _towar_id;                
            }

            // CloseOld mode replaces a previously open selector; the window is then placed at the
            // combo's top-left screen corner.
            var okno = App.OknoGlowne.ShowMdiChildForm(new frm_towar_select_small(DokTyp, _towar_id, faktura_poz), null, OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
            okno.FiltrSymbol = filtr;
            ((frm__okno_glowne)MdiParent).UstawForme(okno, cmb_towar.PointToScreen(new Point(0, 0)));

            // Detaching before attaching keeps a single handler if the same window instance comes
            // back.
            okno.FormClosed -= okno_skladnik_FormClosed;
            okno.FormClosed += okno_skladnik_FormClosed;

            // This form stays disabled until the selector's FormClosed handler re-enables it.
            this.Enabled = false;

            // Deferred so the combo's own dropdown is closed after the DropDown event has
            // finished.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                cmb_towar.DroppedDown = false;
            }));
        }

        private void okno_skladnik_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enabled first, whatever the outcome, so a cancelled or failed selection cannot
            // leave the form locked.
            this.Enabled = true;

            //sprawdź czy wybrano skladnik
            var okno = sender as frm_towar_select_small;

            //czy nie jest dispose
            if (!this.IsDisposed)
            {
                if ((okno != null) && (okno.DialogResult == DialogResult.OK))
                {
                    if (okno.Pozycja != null)
                    {
                        cmb_towar.Text = okno.Pozycja.Nazwa;

                        // Prices and VAT are overwritten only when a different product is chosen,
                        // so picking the same product again keeps prices the user already edited.
                        if (this._towar_id != okno.Pozycja.Towar_id)
                        {
                            this._towar_id = okno.Pozycja.Towar_id;
                            this._vat_id = okno.Pozycja.Vat_id;
                            // The rate is set before the prices so both price fields are assigned
                            // after the calculator has the new rate.
                            this.icalc.VatPrc = okno.Pozycja.Vat_prc;
                            this.num_netto.Value = okno.Pozycja.Cenan;
                            this.num_brutto.Value = okno.Pozycja.Cenab;
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Loads the entry by _fast_id; exactly one row is required, and any other count or a cast
        /// failure is reported in a message box, leaving the fields loaded up to that point.
        /// </summary>
        private void typrej_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                //wczytanie danych
                DataTable tresc_dok = SQL.TowarFast.pTowarFast_lst(App.SQLConnection, null, _fast_id);

                if (tresc_dok.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pTowarFast_lst zwróciła nieprawidłową liczbę wierszy (" + tresc_dok.Rows.Count + ")");

                this.cmb_towar.Text = tresc_dok.Rows[0].ItemArray[tresc_dok.Columns["towar_nazwa"].Ordinal].ToString();
                this._towar_id = (Int64)tresc_dok.Rows[0].ItemArray[tresc_dok.Columns["towar_id"].Ordinal];
                this._vat_id = (Int64)tresc_dok.Rows[0].ItemArray[tresc_dok.Columns["vat_id"].Ordinal];
                this.txt_nazwa.Text = tresc_dok.Rows[0].ItemArray[tresc_dok.Columns["nazwa"].Ordinal].ToString();
                // vat_prc comes back as a 16-bit integer and must be unboxed as Int16 before
                // widening to Decimal.
                this.icalc.VatPrc = (Decimal)(Int16)tresc_dok.Rows[0].ItemArray[tresc_dok.Columns["vat_prc"].Ordinal];
                this.num_netto.Value = (Decimal) tresc_dok.Rows[0].ItemArray[tresc_dok.Columns["cenan"].Ordinal];
                this.num_brutto.Value = (Decimal)tresc_dok.Rows[0].ItemArray[tresc_dok.Columns["cenab"].Ordinal];
                
                //zmiana kursoru myszy na normalny
                Cursor = Cursors.Default;
            }
            
            catch (Exception exc)
            {
                //zmiana kursoru myszy na normalny
                Cursor = Cursors.Default;

                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + exc.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region opcje_wspolne

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // An empty name stops here, before any transaction is opened.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txt_nazwa.Select();
                return;
            }            
            
            //tworzenie instancji
            SqlTransaction sql_transaction = null;

            try
            {
                Cursor = Cursors.WaitCursor;
    
                // Passed by ref; the procedure can assign an id, which is kept only after commit.
                Int64 fast_id = this._fast_id;
                Int16 rturn = 0;
                string rmsg = "";

                //transakcja
                sql_transaction = App.SQLConnection.BeginTransaction();

                //zapisz towar szybkiej sprzedaży
                SQL.TowarFast.pTowarFast_edit(App.SQLConnection, sql_transaction, ref fast_id, this._towar_id, this.txt_nazwa.Text, this._vat_id, this.num_netto.Value, this.num_brutto.Value, ref rturn, ref rmsg);
                Cursor = Cursors.Default;

                // A return code of -100 or lower is a failure: roll back and show rmsg or a
                // default text. Higher codes commit, and a non-empty rmsg is shown as information
                // first, e.g. rturn 0 with a message.
                if (rturn <= -100)
                {
                    //wycofanie transakcji
                    sql_transaction.Rollback();

                    if (string.IsNullOrEmpty(rmsg))
                        rmsg = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, rmsg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(rmsg))
                        MessageBox.Show(this, rmsg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
                //zatwierdzenie transakcji
                sql_transaction.Commit();

                // Updated only after Commit, so Fast_id never reports an uncommitted id.
                this._fast_id = fast_id;

                DialogResult = DialogResult.OK; 
                Close();
            }
            catch (Exception exc)
            {
                // If BeginTransaction itself failed, sql_transaction is still null and this call
                // throws, which the empty catch swallows along with other rollback errors.
                try
                {
                    sql_transaction.Rollback();
                }
                catch
                {
                    //wystąpił błąd powodujący, że nie da się wycofać transakcji
                    //np. przerwane połączenie z SQL Server'em
                }
                
                Cursor = Cursors.Default;

                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + exc.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes without DialogResult OK, so the caller sees the dialog as cancelled.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }    
}
