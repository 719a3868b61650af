/*
 * Edit dialog for one document-kind record: name, mask, number length and character, account,
 * default printout, PDF file name prefix, order and active flag. A positive id passed to the
 * constructor means editing an existing row, otherwise a new one is created. OnShown fills the
 * mask, printout and prefix lists first, then reads an existing row through pDokZadRodz_lst into
 * the controls. OK saves every field through pDokZadRodz inside one transaction; on success it
 * stores the returned id and closes with DialogResult.OK, so the caller can read the saved id from
 * Rodzaj_id.
 */
using System;
using System.Windows.Forms;
using SytaVo;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.DokZad
{
    public partial class frm_dok_zad_rodz_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Zero or less means a new record; after a successful commit it holds the id returned by
        /// the save procedure.
        /// </summary>
        private long _rodzaj_id;
        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
        }

        public frm_dok_zad_rodz_edit(long rodzaj_id)
        {
            InitializeComponent();

            this._rodzaj_id = rodzaj_id;

            if (_rodzaj_id > 0)
                this.Text = "Rodzaj dokumentu zamówień - edycja";
            else
                this.Text = "Rodzaj dokumentu zamówień - nowy";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter acts like Tab unless a Button has focus, so buttons still react to Enter; the
            // last argument wraps focus back to the first control.
            if (keyData == Keys.Return && ActiveControl is Button == false)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            // Escape closes the dialog without saving.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets the form paint before the blocking database loads below.
            Application.DoEvents();

            // The lists must be loaded before dokzakrodz_load, otherwise the record's wdrdok_id
            // set on cmb_wdr would have no item to match.
            txt_maska_load();
            cmb_wdr_load();
            txt_prefiks_load();

            if (_rodzaj_id > 0)
            {
                dokzakrodz_load();
                // Only an existing record has an id for the print menu; for a new one the button
                // stays disabled until it is saved.
                btn_dokwdrobiekt.RodzajId = _rodzaj_id;
            }
            else
            {
                btn_dokwdrobiekt.Enabled = false;
            }
            // The loads above set control values, so the change flag is cleared afterwards to
            // count only the user's edits.
            DataChenged = false;
        }

        private void txt_maska_load()
        {
            try
            {
                // On failure the cursor is restored and App.OnError reports it; the form stays
                // open with the list empty.
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, txt_maska);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski", ex);
            }
        }

        private void cmb_wdr_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_wdr);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania wydruków", ex);
            }
        }

        private void cmb_wdr_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Only rows whose czy_system column is true are drawn here, with DeepSkyBlue text; an
            // index of -1 or any other item gets no drawing from this handler.
            if (e.Index >= 0 && cmb_wdr.Items[e.Index] is DataRowView &&
                (bool)((DataRowView)cmb_wdr.Items[e.Index]).Row["czy_system"])
            {
                 e.DrawBackground();
                 using (System.Drawing.Brush br = new System.Drawing.SolidBrush(System.Drawing.Color.DeepSkyBlue))
                 {
                     e.Graphics.DrawString(this.cmb_wdr.GetItemText(this.cmb_wdr.Items[e.Index]),
                                   e.Font, br, e.Bounds);
                 }
                 e.DrawFocusRectangle();
            }
        }

        private void txt_prefiks_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, txt_prefiks);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski prefiksu", ex);
            }
        }

        private void dokzakrodz_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable td = SytaVo.SQL.DokZadRodz.pDokZadRodz_lst(App.SQLConnection, null, _rodzaj_id);
                // Exactly one row is required; zero or several rows throw before any control is
                // filled, so the catch below leaves the defaults in place.
                if (td.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokZadRodz_lst zwróciła nieprawidłową liczbę wierszy (" + td.Rows.Count + ")");
                
                DataRow row = td.Rows[0];
                txt_nazwa.Text = td.Rows[0].ItemArray[td.Columns["nazwa"].Ordinal].ToString();
                chb_aktywny.Checked = (Boolean)td.Rows[0].ItemArray[td.Columns["aktywny"].Ordinal];
                txt_maska.Text = td.Rows[0].ItemArray[td.Columns["maska"].Ordinal].ToString();
                txt_numer_znak.Text = td.Rows[0].ItemArray[td.Columns["numer_zn"].Ordinal].ToString();
                // The value is cast to short, so the column must hold a smallint; any other type
                // or a DBNull throws, and the fields after it stay unfilled.
                num_numer_dl.Value = (short)td.Rows[0].ItemArray[td.Columns["numer_dl"].Ordinal];
                txt_konto.Text = td.Rows[0].ItemArray[td.Columns["konto"].Ordinal].ToString();
                cmb_wdr.SelectedValue = td.Rows[0].ItemArray[td.Columns["wdrdok_id"].Ordinal];
                txt_prefiks.Text = row["prefiks"].ToString();
                num_sort.Value = (short)row["sort"];
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A blank name stops the save and puts focus back on the field; text made only of
            // spaces still passes.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            // 0 is sent when no printout is chosen or SelectedValue is not a boxed Int64, for
            // example null.
            long wdrDokId = 0L;

            if (cmb_wdr.SelectedValue is Int64)
                wdrDokId = (long)cmb_wdr.SelectedValue;

            SqlTransaction trn = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The procedure receives the current id and returns the saved record's id through
                // the same ref argument.
                long out_id = _rodzaj_id;
                short out_err = 0;
                string out_msg = "";
                trn = App.SQLConnection.BeginTransaction();
                SytaVo.SQL.DokZadRodz.pDokZadRodz(App.SQLConnection, trn, ref out_id, chb_aktywny.Checked,
                    txt_nazwa.Text, txt_maska.Text, (short)num_numer_dl.Value, txt_numer_znak.Text,
                    txt_konto.Text, wdrDokId, txt_prefiks.Text, (short)num_sort.Value,
                    ref out_err, ref out_msg);
                this.Cursor = Cursors.Default;
                // An error code of -100 or below means failure: rollback, show the message (or a
                // default text) and keep the dialog open. For example, -100 rolls back while -99
                // is committed, with any message shown as information.
                if (out_err <= -100)
                {
                    trn.Rollback();
                    if (string.IsNullOrEmpty(out_msg))
                        out_msg = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, out_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!string.IsNullOrEmpty(out_msg))
                    MessageBox.Show(this, out_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                trn.Commit();
                _rodzaj_id = out_id;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // trn is null if BeginTransaction itself threw, and a rollback can fail after a
                // commit; either error is swallowed so the main error message still appears.
                try
                {
                    trn.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without saving.
            this.Close();
        }
    }
}
