/*
 * Edits one entry of a product set ("Składnik kompletu"). The constructor takes the entry id and
 * the owning towar id, and the Shown handler sets the title and, for a positive entry id, loads
 * the row through pTowarKompletDod_lst. The component is picked in a separate
 * frm_towar_select_small window, opened from the combo's drop-down or from the first typed key.
 * That window's closing handler copies the chosen id, name and description back into this form. OK
 * saves every field through pTowarKompletDod inside a transaction on App.SQLConnection and exposes
 * the saved id through Komplet_dod_id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using ZenriBex;

using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Classes;
using Towar = SytaVo.Classes.Towar;
using SytaVo.Forms;
using System.Data.SqlClient;
namespace SytaVo.Towary
{
    public partial class frm_towar_komplet_dod_edit : FormList
    {
        /// <summary>
        /// Comes from the constructor, is replaced by the loaded row's towar_id, and is passed to
        /// both the selection window and the save.
        /// </summary>
        private long _towar_id;
        /// <summary>
        /// Stays 0 until a selection or load() sets it; load() stores 0 when the column is not a
        /// long, for example DBNull. checkCzyDokSpr reads it to enable the sales-document checkbox.
        /// </summary>
        private long _skladnik_id;
        /// <summary>
        /// A value of 0 or less means a new entry, so nothing is loaded. After a committed save it
        /// holds the id returned by the procedure.
        /// </summary>
        private long _komplet_dod_id;

        /// <summary>
        /// Read by the caller after an OK result to learn the id of the new or edited entry.
        /// </summary>
        public long Komplet_dod_id
        {
            get { return _komplet_dod_id; }
        }

        /// <summary>
        /// Towar_komplet_dod_id
        /// </summary>
        /// <param name="komplet_dod_id"></param>
        /// <param name="towar_id"></param>
        public frm_towar_komplet_dod_edit(long komplet_dod_id, long towar_id)
        {
            InitializeComponent();
            _towar_id = towar_id;
            _komplet_dod_id = komplet_dod_id;
        }

        /// <summary>
        /// Obsluga klawiatury
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on any control that is not a Button moves focus to the next tab stop, wrapping
            // around, and the key is consumed. Escape closes the form. Every other key goes to the
            // base handling.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else
            {
                if (keyData == Keys.Escape)
                {
                    Close();

                    return true;
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }

            return true;
        }

        private void frm_towar_ceny_edit_Shown(object sender, EventArgs e)
        {
            // The title is set before DoEvents so the dialog is drawn with it before the database
            // call blocks the UI.
            if (_komplet_dod_id > 0)
            {
                this.Text = "Składnik kompletu - edycja";
            }
            else
            {
                this.Text = "Składnik kompletu - nowy";
            }

            //Potrzbne by przetworzyl sie event Shown i okno bylo juz zbudowane
            Application.DoEvents();

            if (_komplet_dod_id > 0)
            {
                load();
            }
        }

        private void cmb_skladnik_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing a letter or digit into the empty, editable combo opens the selection window
            // with that character as the filter. The key is suppressed so it does not also land in
            // the combo's text.
            if (cmb_skladnik.Enabled && !cmb_skladnik.ReadOnly &&
                string.IsNullOrEmpty(cmb_skladnik.Text))
            {
                if (VisualSettings.IsDigitOrLetter(e))
                {
                    ShowWyborTowaru(VisualSettings.KeysToChar(e).ToString() ?? "");

                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void cmb_skladnik_DropDown(object sender, EventArgs e)
        {
            ShowWyborTowaru("");
        }

        private void ShowWyborTowaru(string filtr)
        {
            Towar skladnik = null;
            // When the combo holds a long value, a Towar carrying only the current _skladnik_id is
            // passed along as the preselected item; otherwise null is passed.
            if (cmb_skladnik.SelectedValue is long)
            {
                skladnik = new Towar();
                skladnik.Towar_id = _skladnik_id;
            }

            frm_towar_select_small frm = App.OknoGlowne.ShowMdiChildForm<frm_towar_select_small>(
                new frm_towar_select_small(DokTyp,_towar_id, skladnik), null, OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);

            // The filter and the position are applied after the window is created; UstawForme
            // places it at the combo's top-left corner in screen coordinates.
            frm.FiltrSymbol = filtr;
            ((OknoGlowneForm)this.MdiParent).UstawForme(frm, cmb_skladnik.PointToScreen(new Point(0, 0)));

            // Removing the handler before adding it keeps exactly one subscription if the same
            // window instance is returned again.
            frm.FormClosed -= new FormClosedEventHandler(okno_skladnik_FormClosed);
            frm.FormClosed += new FormClosedEventHandler(okno_skladnik_FormClosed);

            // The form stays disabled while the selection window is open, and
            // okno_skladnik_FormClosed re-enables it whatever the result.
            this.Enabled = false;

            // Closing the drop-down is deferred until the DropDown event has finished, so the
            // combo's own list does not stay open.
            this.BeginInvoke(new MethodInvoker(() =>
                {
                    cmb_skladnik.DroppedDown = false;
                }));
        }

        private void okno_skladnik_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;

            frm_towar_select_small frm = sender as frm_towar_select_small;

            // Values are copied only if this form still exists and the selection ended with OK and
            // a non-null Pozycja. Cancelling leaves the previous component untouched.
            if (!this.IsDisposed && frm != null &&
                frm.DialogResult == System.Windows.Forms.DialogResult.OK && frm.Pozycja != null)
            {
                // The id is stored before the Text assignment, so the TextChanged check already
                // sees the new id.
                _skladnik_id = frm.Pozycja.Towar_id;
                cmb_skladnik.Text = frm.Pozycja.Nazwa;
                checkCzyDokSpr();
                txt_opis.Text = frm.Pozycja.Opis;
            }
        }

        #region events
        private void cmb_skladnik_SelectedValueChanged(object sender, EventArgs e)
        {
            checkCzyDokSpr();
        }

        private void cmb_skladnik_TextChanged(object sender, EventArgs e)
        {
            checkCzyDokSpr();
        }

        private void checkCzyDokSpr()
        {
            // The sales-document option is allowed only for a positive chosen component id, and is
            // unchecked whenever it becomes unavailable.
            chb_czy_dokspr.Enabled = _skladnik_id > 0;

            if (!chb_czy_dokspr.Enabled)
            {
                chb_czy_dokspr.Checked = false;
            }
        }
        #endregion

        #region load
        private void load()
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                DataTable dt = TowarKompletDod.pTowarKompletDod_lst(App.SQLConnection, _komplet_dod_id, _towar_id);
                // Exactly one row is required. Any other count, or a failed cast below, is
                // reported by the catch block and leaves the fields as they were.
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pTowarKompletDod_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }
                _towar_id = (long)dt.Rows[0]["towar_id"];
                // A non-long value such as DBNull becomes 0, which then disables the
                // sales-document checkbox.
                _skladnik_id = (dt.Rows[0]["skladnik_id"] is long) ? (long)dt.Rows[0]["skladnik_id"] : 0;
                cmb_skladnik.Text = dt.Rows[0]["nazwa"].ToString();
                num_ilosc.Value = (decimal)dt.Rows[0]["ilosc"];
                chb_czy_dokspr.Checked = (bool)dt.Rows[0]["czy_dokspr"];
                chb_czy_mnoznik.Checked = (bool)dt.Rows[0]["czy_mnoznik"];
                txt_opis.Text = dt.Rows[0]["opis"].ToString();

                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region live
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Saving is allowed with either a chosen id or typed text. For example, id 0 with the
            // name "Śruba" passes and is sent with skladnik_id 0.
            if (_skladnik_id == 0 && string.IsNullOrEmpty(cmb_skladnik.Text))
            {
                MessageBox.Show(this, "Proszę podać składnik.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_skladnik.Select();
                return;
            }

            SqlTransaction tran = null;
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                tran = App.SQLConnection.BeginTransaction();

                long komplet_dod_id = _komplet_dod_id;
                string info = "";
                // Starts at -255, so if the procedure leaves it unchanged the result counts as an
                // error and is rolled back.
                short trigger_error = -255;

                TowarKompletDod.pTowarKompletDod(App.SQLConnection, tran, ref komplet_dod_id, _towar_id, _skladnik_id, cmb_skladnik.Text, txt_opis.Text,
                    num_ilosc.Value, chb_czy_dokspr.Checked, chb_czy_mnoznik.Checked, ref trigger_error, ref info);

                // Codes of -100 or below roll back and show info, or a generic message when info
                // is empty; the form stays open for correction.
                if (trigger_error <= -100)
                {
                    tran.Rollback();

                    Cursor = System.Windows.Forms.Cursors.Default;

                    if (string.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Any other code commits, shows info as a notice if present, stores the
                    // returned id and closes with OK.
                    tran.Commit();

                    Cursor = System.Windows.Forms.Cursors.Default;

                    if (!string.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    _komplet_dod_id = komplet_dod_id;

                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // If the rollback throws, including when tran is still null because
                // BeginTransaction failed, that failure is ignored so the error message is still
                // shown.
                try
                {
                    tran.Rollback();
                }
                catch
                {
                    //Nie rób nic...
                }

                Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
