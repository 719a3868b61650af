/*
 * Edits one component of a fast-sale product: it loads an existing row by id, lets the user pick a
 * product in a separate selection window, and saves name, quantity and price in a transaction. A
 * positive id from the constructor titles the form as an edit and loads the row on Shown;
 * otherwise it opens as new. Picking a product disables this form until the selection window
 * closes, and that window's FormClosed handler copies the chosen name and id back. btn_ok_Click
 * saves through pTowarFastSkl_edit and sets DialogResult.OK only after the commit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Towary;
using SytaVo.SQL;
using SytaVo.Classes;
using Towar = SytaVo.Classes.Towar;

namespace SytaVo.DokSprFast
{
    public partial class frm_towar_fast_skl_edit : FormList
    {
        /// <summary>
        /// Starts as the constructor argument and is overwritten by data_load and by a newly picked
        /// product, so the save always uses the latest id.
        /// </summary>
        private long _towar_id;

        public long Towar_id { get { return _towar_id; } }
        public frm_towar_fast_skl_edit(long towar_id)
        {
            InitializeComponent();
            _towar_id = towar_id;
        }

        /// <summary>
        /// Enter acts like Tab by moving focus to the next control unless a Button has focus.
        /// Escape closes the dialog without saving.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (ActiveControl is Button == false)
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void frm_towar_fast_Shown(object sender, EventArgs e)
        {

            if (_towar_id > 0)
            {
                Text = "Towar szybkiej sprzedaży - edycja";
            }else
            {
                Text = "Towar szybkiej sprzedaży - nowy";
            }

            // Lets the form paint its new title before the synchronous load blocks the UI thread.
            Application.DoEvents();

            if (_towar_id > 0)
            {
                data_load();
            }

        }


        /// <summary>
        /// A letter or digit typed into an empty, editable combo opens the selection window
        /// pre-filtered by that character. The key is suppressed so the character does not also
        /// land in the combo's text.
        /// </summary>
        private void cmb_towar_KeyDown(object sender, KeyEventArgs e)
        {

            if (cmb_towar.Enabled == true && cmb_towar.ReadOnly == false && string.IsNullOrEmpty(cmb_towar.Text) && VisualSettings.IsDigitOrLetter(e))
            {
                this.ShowWyborTowaru(VisualSettings.KeysToChar(e).ToString());
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_towar_DropDown(object sender, EventArgs e)
        {
            
            this.ShowWyborTowaru("");


        }

        /// <summary>
        /// filtr seeds the selection window's symbol filter. When an id is already set, a Towar
        /// carrying that id is passed along with it.
        /// </summary>
        private void ShowWyborTowaru(string filtr)
        {
            var towar = (Towar)null;
            if (_towar_id > 0)
            {
                towar = new Towar { Towar_id = _towar_id };
            }
            var okno_skladnik = App.OknoGlowne.ShowMdiChildForm(new frm_towar_select_small(DokTyp, _towar_id, towar), tryb: OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
            okno_skladnik.FiltrSymbol = filtr;
            (this.MdiParent as frm__okno_glowne).UstawForme(okno_skladnik, this.cmb_towar.PointToScreen(new System.Drawing.Point(0, 0)));
            // Removing the handler before adding it keeps it attached once if the same window
            // instance comes back.
            okno_skladnik.FormClosed -= okno_skladnik_FormClosed;
            okno_skladnik.FormClosed += okno_skladnik_FormClosed;
            // The form stays disabled until okno_skladnik_FormClosed turns it back on.
            this.Enabled = false;

            // Closing the combo's own drop-down is deferred until the current event has been
            // processed.
            BeginInvoke((MethodInvoker)delegate {
                this.cmb_towar.DroppedDown = false;
            });
        }

        /// <summary>
        /// Re-enables the form on every close, including cancel. Only an OK result with a position
        /// updates the combo. The price is replaced from Cenab only when a different product was
        /// picked, so picking the same product again keeps a price the user edited.
        /// </summary>
        private void okno_skladnik_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            var okno = sender as frm_towar_select_small;
            if (IsDisposed == false && okno != null && okno.DialogResult == System.Windows.Forms.DialogResult.OK && okno.Pozycja != null)
            {
                this.cmb_towar.Text = okno.Pozycja.Nazwa;
                if(_towar_id != okno.Pozycja.Towar_id)
                {
                    _towar_id = okno.Pozycja.Towar_id;
                    num_cena.Value = okno.Pozycja.Cenab;
                }
            }
        }


        private void data_load()
        {

            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt = TowarFastSkl.pTowarFastSkl_lst(App.SQLConnection, null, _towar_id);

                // Any row count other than one is thrown here and reported through App.OnError
                // like a database failure, leaving the fields unchanged.
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pTowarFastSkl_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }



                cmb_towar.Text = dt.Rows[0].ItemArray[dt.Columns["towar_nazwa"].Ordinal].ToString();
                _towar_id = (Int64)dt.Rows[0].ItemArray[dt.Columns["towar_id"].Ordinal];
                txt_nazwa.Text = dt.Rows[0].ItemArray[dt.Columns["nazwa"].Ordinal].ToString();
                num_ilosc.Value = (Decimal)dt.Rows[0].ItemArray[dt.Columns["ilosc"].Ordinal];
                num_cena.Value = (Decimal)dt.Rows[0].ItemArray[dt.Columns["cena"].Ordinal];

                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {

            // An empty name stops the save before any transaction is opened.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

             
            System.Data.SqlClient.SqlTransaction transakcja = null;

            try
            {
                Cursor = Cursors.WaitCursor;
                Int16 wynik = 0;
                String wynikKom = "";

                transakcja = App.SQLConnection.BeginTransaction();

                TowarFastSkl.pTowarFastSkl_edit(App.SQLConnection,
                    transakcja,
                    _towar_id,
                    txt_nazwa.Text,
                    num_ilosc.Value,
                    num_cena.Value,
                    ref wynik, ref wynikKom);

                Cursor = Cursors.Default;

                // A wynik of -100 or below means failure: the transaction is rolled back, the
                // message is shown (with fallback text if none came back), and the dialog stays
                // open.
                if (wynik <= -100)
                {
                    transakcja.Rollback();

                    if (string.IsNullOrEmpty(wynikKom))
                        wynikKom = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, wynikKom, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                // For a higher wynik, any returned message is shown as information before the
                // commit.
                if (string.IsNullOrEmpty(wynikKom) == false)
                {
                    MessageBox.Show(this, wynikKom, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                transakcja.Commit();

                DialogResult = DialogResult.OK;
                Close();
                
            }
            catch (Exception ex)
            {
                // The rollback is wrapped because transakcja is still null if BeginTransaction
                // itself failed. Its errors are ignored so that the original exception is the one
                // reported.
                try
                {
                    transakcja.Rollback();
                }
                catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }



        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
