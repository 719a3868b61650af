/*
 * Edits one record through stored procedures on App.SQLConnection. A positive id passed to the
 * constructor means edit mode: OnShown loads the row with pDokZaoDost_lst, then clears
 * DataChenged. OK checks the name and calls pDokZaoDost inside a transaction. After a commit it
 * stores the id returned by reference and closes with DialogResult.OK, so callers should read
 * Dostawa_id only after that result.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_dost_edit : Controls.FormList
    {
        long _dostawa_id;
        public long Dostawa_id { get { return _dostawa_id; } }

        /// <summary>
        /// A positive id selects edit mode. Zero or a negative value means a new record, and
        /// nothing is loaded.
        /// </summary>
        public frm_dok_zao_dost_edit(long dostawa_id)
        {
            InitializeComponent();
            _dostawa_id = dostawa_id;
            if (_dostawa_id > 0)
                Text = "Warynek dostawy - edycja";
            else
                Text = "Warynek dostawy - nowy";
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control, unless a Button has focus; in that case the
            // key falls to base processing so the button still acts. Escape closes without saving.
            // Returning true marks the key as handled.
            if ((keyData == Keys.Return) && !(ActiveControl is Button))
                SelectNextControl(this.ActiveControl, true, true, true, true);
            else if (keyData == Keys.Escape)
                Close();
            else return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Pending window messages are processed before the blocking database read.
            Application.DoEvents();

            if (_dostawa_id > 0)
                data_load();
            // The flag is cleared after loading, so values that data_load puts into the controls
            // do not count as user changes.
            DataChenged = false;
        }
        void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable dane = SQL.DokZaoDost.pDokZaoDost_lst(App.SQLConnection, null, _dostawa_id);

                // Exactly one row is required. Zero or two or more rows throw, and the catch below
                // reports the error through App.OnError, leaving the controls at their designer
                // defaults.
                if (dane.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokZaoDost_lst zwróciła nieprawidłową liczbę wierszy (" + dane.Rows.Count + ")");

                // The casts fix the column types: sort must unbox as short and aktywny as bool. A
                // DBNull or any other type throws InvalidCastException, which the catch handles.
                num_sort.Value = (short)dane.Rows[0].ItemArray[dane.Columns["sort"].Ordinal];
                txt_nazwa.Text = dane.Rows[0].ItemArray[dane.Columns["nazwa"].Ordinal].ToString();
                chb_aktywny.Checked = (bool)dane.Rows[0].ItemArray[dane.Columns["aktywny"].Ordinal];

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
            // Only an empty string is rejected; a name made only of spaces passes.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać symbol.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txt_nazwa.Select();
                return;
            }

            System.Data.SqlClient.SqlTransaction transakcja = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                // The procedure writes to a local copy, so _dostawa_id changes only after the
                // commit succeeds.
                long dostawa_id = _dostawa_id;
                Int16 blad = 0;
                string info = "";

                transakcja = App.SQLConnection.BeginTransaction();
                SQL.DokZaoDost.pDokZaoDost(App.SQLConnection, transakcja, ref dostawa_id, txt_nazwa.Text, chb_aktywny.Checked, (short)num_sort.Value, ref blad, ref info);

                Cursor = Cursors.Default;

                // A blad of -100 or lower counts as failure: the code rolls back, shows info or a
                // generic text, and the dialog stays open. Any higher value commits, showing a
                // non-empty info as information first.
                if (blad <= -100)
                {
                    transakcja.Rollback();
                    if (string.IsNullOrEmpty(info))
                        info = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, info, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!string.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                transakcja.Commit();
                _dostawa_id = dostawa_id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // transakcja is still null if BeginTransaction threw. The empty catch swallows
                // that error and any rollback failure, so the original exception reaches
                // App.OnError.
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
