/*
 * Shows a dialog that creates or edits one accounting type with a name, sort order, account and
 * active flag. The constructor takes the record id, where 0 means a new record. When the form is
 * first shown, it loads the existing row into the controls. OK saves everything in one transaction
 * through a stored procedure call that returns the id and an error code. On success the form keeps
 * the returned id in TypKsi_id and closes with DialogResult.OK, which the caller can read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.DokZak
{
    public partial class frm_dok_zak_typksi_edit : SytaVo.Controls.FormList
    {
        private long _typKsi_id;
        public long TypKsi_id { get { return _typKsi_id; } }

        public frm_dok_zak_typksi_edit(long typksi_id)
        {
            InitializeComponent();
            _typKsi_id = typksi_id;

            // Without the finance licence flag, the name can't be typed and the active box can't
            // be changed, but sort order and account stay editable.
            txt_nazwa_typu.ReadOnly = !App.License.FunkcFinanse;
            chb_aktywny.Enabled = App.License.FunkcFinanse;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control as a tab would, except on a button, where it
            // still presses the button.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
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

        private void frm_dok_zak_typksi_edit_Shown(object sender, EventArgs e)
        {
            if (_typKsi_id > 0)
                this.Text = "Typ księgowy - edycja";
            else
                this.Text = "Typ księgowy - nowy";

            // Lets the new title and the form paint before the blocking database load starts.
            Application.DoEvents();

            if (_typKsi_id != 0)
            {
                typksi_load();
            }
        }

        private void typksi_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable dt_data = SQL.DokZakTypKsi.pDokZakTypKsi_lst(App.SQLConnection, _typKsi_id);

                // The load expects exactly one row, and anything else counts as a failure. In that
                // case the catch shows a message and leaves the controls at their designer
                // defaults.
                if (dt_data.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokZakTypRej_lst zwróciła nieprawidłową liczbę wierszy (" + dt_data.Rows.Count + ")");

                txt_nazwa_typu.Text = dt_data.Rows[0].ItemArray[dt_data.Columns["nazwa"].Ordinal].ToString();
                // The direct casts need sort to come back as smallint and aktywny as bit. A DBNull
                // in either field throws and ends up in the catch.
                num_sort.Value = (short)dt_data.Rows[0].ItemArray[dt_data.Columns["sort"].Ordinal];
                txt_konto.Text = dt_data.Rows[0].ItemArray[dt_data.Columns["konto"].Ordinal].ToString();
                chb_aktywny.Checked = (bool)dt_data.Rows[0].ItemArray[dt_data.Columns["aktywny"].Ordinal];

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !" + "\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_nazwa_typu.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa_typu.Select();
                return;
            }

            SqlTransaction sql_trans = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                long id = _typKsi_id;
                Int16 err_num = 0;
                string err_msg = "";

                sql_trans = App.SQLConnection.BeginTransaction();

                SQL.DokZakTypKsi.pDokZakTypKsi(App.SQLConnection, sql_trans, ref id, this.txt_nazwa_typu.Text, chb_aktywny.Checked, (Int16)num_sort.Value, txt_konto.Text, PS_Usr.Nazwa, ref err_num, ref err_msg);

                this.Cursor = Cursors.Default;

                // An error code of -100 or lower means a failed save and rolls everything back. A
                // higher code with a message is only shown as information, and the save is still
                // committed.
                if (err_num <= -100)
                {
                    sql_trans.Rollback();
                    if (String.IsNullOrEmpty(err_msg))
                        err_msg = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, err_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    if (!String.IsNullOrEmpty(err_msg))
                        MessageBox.Show(this, err_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                sql_trans.Commit();

                // The id comes back by ref from the procedure, so a new record ends up with its
                // assigned id here.
                this._typKsi_id = id;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // This rollback may throw because sql_trans is still null or already committed,
                // and that error is ignored so the original message is still shown.
                try { sql_trans.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !" + "\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
