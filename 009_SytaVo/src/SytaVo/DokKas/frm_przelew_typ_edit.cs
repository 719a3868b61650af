/*
 * Edits one record identified by Przelew_typ_id. When the form is shown it fills the two combo
 * lists from pAppCombo, loads the file-name elements into the export-file box and, for a positive
 * id, reads the stored row into the controls. OK checks the name, then saves through pPrzelewTyp
 * inside a transaction on the shared App.SQLConnection, commits, keeps the returned id and closes
 * with DialogResult.OK. Escape and Anuluj close the form without saving, so the caller should read
 * Przelew_typ_id only when ShowDialog returns OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenriBex;

namespace SytaVo.DokKas
{
    public partial class frm_przelew_typ_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Zero or negative means a new record. After a successful save it holds the id returned by
        /// pPrzelewTyp, which for a new record is the id just created.
        /// </summary>
        public long Przelew_typ_id { get; private set; }

        //---------------------------------------------------------------------
        public frm_przelew_typ_edit(long przelew_typ_id)
        {
            InitializeComponent();

            this.Przelew_typ_id = przelew_typ_id;
        }
        //---------------------------------------------------------------------
        #region Obsługa okna
        //---------------------------------------------------------------------
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter on any control except a button moves focus forward, wrapping at the end, and
            // is consumed by the return true below. On a button, Enter falls through to the base
            // handling so the button is clicked.
            if (keyData == System.Windows.Forms.Keys.Return &&
                !(this.ActiveControl is System.Windows.Forms.Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
            // Reached only from the Enter branch, so the keystroke is not passed on to the focused
            // control.
            return true;
        }
        #endregion

        //---------------------------------------------------------------------
        #region Pobranie wartości w okne
        //---------------------------------------------------------------------
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The same test decides below whether data_load runs, so the caption and the loaded
            // data always match.
            if (this.Przelew_typ_id > 0) this.Text = "Standard przelewów - edycja";
            else this.Text = "Standard przelewów - nowy";

            // Lets the form finish painting before the database calls below block the UI thread.
            System.Windows.Forms.Application.DoEvents();

            // Each loader catches and reports its own errors, so a failure in one still lets the
            // others run. data_load runs last and overwrites the Text of these controls with the
            // stored values.
            this.cmb_strkod_load();
            this.cmb_funkcja_load();

            this.txt_plikexp_load();

            if (this.Przelew_typ_id > 0) this.data_load();
        }
        //---------------------------------------------------------------------
        private void cmb_strkod_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Rows are selected by form name, control name and user id, and only the first
                // column of each row becomes item text. An empty result leaves the list empty
                // without an error.
                foreach (System.Data.DataRow dr in SytaVo.SQL.App.pAppCombo(
                    App.SQLConnection, null, this.Name, this.cmb_strkod.Name, PS_Usr.UsrId).Rows)
                {
                    this.cmb_strkod.Items.Add(dr[0].ToString());
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                App.OnError(this, "pobierania stron kodowych", ex);
            }
        }
        //---------------------------------------------------------------------
        private void cmb_funkcja_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Same lookup as for cmb_strkod; only the control name in the key differs.
                foreach (System.Data.DataRow dr in SytaVo.SQL.App.pAppCombo(
                    App.SQLConnection, null, this.Name, this.cmb_funkcja.Name, PS_Usr.UsrId).Rows)
                {
                    this.cmb_funkcja.Items.Add(dr[0].ToString());
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                App.OnError(this, "pobierania funkcji", ex);
            }
        }
        //---------------------------------------------------------------------
        private void txt_plikexp_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // A fixed table of three symbol/description pairs that is built in code, with no
                // database call.
                DataTable val = new DataTable();
                val.Columns.Add("symbol", typeof(string));
                val.Columns.Add("nazwa", typeof(string));

                val.Rows.Add(new object[] { "n", "Nazwa typu" });
                val.Rows.Add(new object[] { "d", "Data YYYYMMDD" });
                val.Rows.Add(new object[] { "t", "Czas HHMMSS" });
                App.ComboLoad(txt_plikexp, val);

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                App.OnError(this, "pobierania elementów nazwy pliku", ex);
            }
        }
        //---------------------------------------------------------------------
        private void data_load()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                DataTable val = SytaVo.SQL.PrzelewTyp.pPrzelewTyp_lst(App.SQLConnection, null, this.Przelew_typ_id);
                // Exactly one row is required. Zero rows, for example a record removed meanwhile,
                // throw with "(0)" in the message, and the catch reports it before any control has
                // been filled.
                if (val.Rows.Count != 1) throw new ArgumentOutOfRangeException("Procedura pPrzelewTyp_lst zwróciła nieprawidłową liczbę wierszy (" + val.Rows.Count + ")");

                DataRow dr = val.Rows[0];

                // A DBNull column becomes an empty string through ToString.
                txt_nazwa.Text = dr["nazwa"].ToString();
                cmb_strkod.Text = dr["strkod"].ToString();
                cmb_funkcja.Text = dr["funkcja"].ToString();
                txt_plikexp.Text = dr["plikexp"].ToString();

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                App.OnError(this, "pobierania danych", ex);
            }
        }
        //---------------------------------------------------------------------
        private void btn_plikexp_select_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                // For example, "C:\exp\a.txt" opens in "C:\exp" with "a.txt" proposed. A bare
                // "a.txt" has an empty directory, so only FileName is set and the dialog chooses
                // the folder.
                if (!string.IsNullOrEmpty(this.txt_plikexp.Text))
                {
                    string directory = System.IO.Path.GetDirectoryName(this.txt_plikexp.Text);

                    if (!string.IsNullOrEmpty(directory))
                    {
                        sf.InitialDirectory = directory;
                        sf.FileName = System.IO.Path.GetFileName(this.txt_plikexp.Text);
                    }
                    else sf.FileName = this.txt_plikexp.Text;
                }
                sf.Filter = "Wszystkie pliki |*.*";

                if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.txt_plikexp.Text = sf.FileName;
                }
            }
        }
        #endregion

        //---------------------------------------------------------------------
        #region Naciśnięcia przycisków
        //---------------------------------------------------------------------
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the name is required here; the combos and the export file may be saved empty.
            if (string.IsNullOrEmpty(this.txt_nazwa.Text))
            {
                System.Windows.Forms.MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.txt_nazwa.Select();
                return;
            }

            SqlTransaction transaction = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // A local copy is passed by ref, so the property changes only after a commit and a
                // failed save leaves it as it was.
                long przelew_typ_id = this.Przelew_typ_id;
                short result = 0;
                string error = "";

                transaction = App.SQLConnection.BeginTransaction();

                SytaVo.SQL.PrzelewTyp.pPrzelewTyp(App.SQLConnection, transaction, ref przelew_typ_id, this.txt_nazwa.Text, this.cmb_strkod.Text, this.cmb_funkcja.Text, this.txt_plikexp.Text,
                    ref result, ref error);

                this.Cursor = System.Windows.Forms.Cursors.Default;

                // A result of -100 or lower is a failure and is rolled back: -100 rolls back,
                // while -99 commits. Above that threshold a non-empty error is shown only as
                // information, and the save still commits.
                if (result <= -100)
                {
                    transaction.Rollback();

                    // The procedure may report failure without any text, so a generic message is
                    // shown instead.
                    if (string.IsNullOrEmpty(error)) error = "Wystąpił nieznany bład podczas zapisu danych !";
                    System.Windows.Forms.MessageBox.Show(this, error, "Zapis danych", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else if (!string.IsNullOrEmpty(error))
                {
                    System.Windows.Forms.MessageBox.Show(this, error, "Zapis danych", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }

                transaction.Commit();

                this.Przelew_typ_id = przelew_typ_id;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // transaction is null if BeginTransaction itself threw, and Rollback can also fail
                // after a failed Commit. The empty catch keeps the original exception for
                // App.OnError.
                try { transaction.Rollback(); }
                catch { }

                this.Cursor = System.Windows.Forms.Cursors.Default;

                App.OnError(this, "zapisu danych", ex);
            }
        }
        //---------------------------------------------------------------------
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Leaves DialogResult unset, so the caller sees no OK and nothing is saved.
            this.Close();
        }
        #endregion
    }
}
