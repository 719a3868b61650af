/*
 * Creates or edits one record through the TowarDietaDef procedures. The constructor takes the
 * record id and a parent id. OnShown fills the unit combo and, for a positive id, loads the stored
 * values into the controls. The OK handler checks the required fields and saves through
 * pTowarDietaDef inside a transaction on App.SQLConnection. After a successful save the new or
 * existing id is readable through Dieta_id and the dialog closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.Towary
{
    public partial class frm_towar_dieta_def_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Zero or less means a new record; after a committed save it holds the id the procedure
        /// returned.
        /// </summary>
        private long _dieta_id;
        /// <summary>
        /// Passed unchanged to the save procedure as the parent id.
        /// </summary>
        private long _dieta_id_nad;

        public long Dieta_id
        {
            get { return _dieta_id; }
        }

        public frm_towar_dieta_def_edit(long dieta_id, long dieta_id_nad)
        {
            InitializeComponent();

            _dieta_id = dieta_id;
            _dieta_id_nad = dieta_id_nad;
            // A positive id means edit mode; OnShown uses the same test to decide whether to load
            // data.
            if (_dieta_id > 0)
                this.Text = "Składniki spożywcze - edycja";
            else
                this.Text = "Składniki spożywcze - nowa";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return acts like Tab except when a button has focus, where base processing still
            // handles it.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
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
            base.OnShown(e);

            // Lets the form paint before the loads below block the UI thread.
            Application.DoEvents();

            // The combo must be filled before data_load, so that setting SelectedValue to the
            // stored jm_id can match an item.
            cmb_jm_load();

            if (_dieta_id > 0)
                data_load();

            // Cleared after the loads so that only later edits count as changes.
            DataChenged = false;
        }

        private void cmb_jm_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_jm);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania jednostek miar", ex);
            }
        }

        private void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable tab = TowarDietaDef.pTowarDietaDef_lst(App.SQLConnection, null, _dieta_id);

                // The load needs exactly one row for the id; zero or several rows go to the catch
                // below and are shown as a load error.
                if (tab.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pTowarDietaDef_lst( zwróciła nieprawidłową liczbę wierszy (" + tab.Rows.Count + ")");

                txt_nazwa.Text = tab.Rows[0]["nazwa"].ToString();
                // These casts expect decimal, bit and smallint columns; a DBNull throws, and the
                // fields after it stay unset.
                num_energia.Value = (decimal)tab.Rows[0]["energia"];
                chb_czy_podst.Checked = (bool)tab.Rows[0]["czy_podstawowy"];
                cmb_jm.SelectedValue = tab.Rows[0]["jm_id"];
                num_sort.Value = (short)tab.Rows[0]["sort"];
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }
            if (string.IsNullOrEmpty(num_energia.Text))
            {
                MessageBox.Show(this, "Proszę podać wartość energetyczną.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                num_energia.Select();
                return;
            }

            SqlTransaction tran = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                // Works on a copy so that _dieta_id changes only after a commit.
                long dieta_id = _dieta_id;
                short ret = 0;
                string ret_message = "";

                tran = App.SQLConnection.BeginTransaction();

                // A combo value that is not a long, including no selection, is sent as 0.
                TowarDietaDef.pTowarDietaDef(App.SQLConnection, tran, ref dieta_id, _dieta_id_nad, txt_nazwa.Text, chb_czy_podst.Checked, num_energia.Value,
                    cmb_jm.SelectedValue is long ? (long)cmb_jm.SelectedValue : 0, (short)num_sort.Value, ref ret, ref ret_message);

                Cursor = Cursors.Default;

                // A code of -100 or lower is an error: rollback, show the message or a default
                // one, and keep the dialog open. Any other code commits, and a non-empty message
                // is first shown as information.
                if (ret <= -100)
                {
                    tran.Rollback();

                    if (string.IsNullOrEmpty(ret_message))
                        ret_message = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (!string.IsNullOrEmpty(ret_message))
                    MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                tran.Commit();

                _dieta_id = dieta_id;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // tran is null if BeginTransaction threw; the empty catch drops that failure and
                // any rollback error, so the original exception is the one reported.
                try
                {
                    tran.Rollback();
                }
                catch { }

                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas !\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
