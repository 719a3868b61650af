/*
 * Edits one VAT type in a dialog: flags in checkboxes and, in a grid, the VAT rates marked for
 * sales and purchase records. When shown with a positive id, the form loads the stored values from
 * a procedure that returns two tables. OK gathers the checkbox states and the marked rate ids,
 * then calls a save procedure inside a transaction that commits or rolls back on its return code.
 * Escape and Anuluj close the form without saving.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_typ_vat_edit : FormList
    {
        /// <summary>
        /// Id passed in by the caller; a value of zero or less means no load happens when the form
        /// is shown. The same value goes to the save procedure.
        /// </summary>
        long _typ_vat_id;

        public long Typ_vat_id
        {
            get { return _typ_vat_id; }
        }

        public frm_dok_spr_typ_vat_edit(long typ_vat_id, string typ_vat)
        {
            InitializeComponent();
            dtg_vat.AutoGenerateColumns = false;
            _typ_vat_id = typ_vat_id;
            if (_typ_vat_id > 0)
            {
                Text = "Typ VAT - edycja";
            }
            else
            {
                Text = "Typ VAT - nowy";
            }

            Text = typ_vat;
        }

        /// <summary>
        /// Enter moves focus to the next control unless a Button has focus, and Escape closes the
        /// dialog; both keys are consumed, and any other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            { Close(); return true; }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Pending UI messages are pumped first so the form finishes drawing before the
            // blocking database load.
            Application.DoEvents();
            if (_typ_vat_id > 0)
            {
                data_load();
            }

            // The flag is cleared last, after any loading, so the form starts out with no pending
            // changes.
            DataChenged = false;
        }

        // GET
        void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataSet ds_typ_vat = DokSprTypVat.pDokSprTypVat_lst(App.SQLConnection, _typ_vat_id);
                DataTable dt_typ_vat = ds_typ_vat.Tables[0];

                // Exactly one row is required, because every checkbox below reads Rows[0]; zero or
                // several rows raise an error reported in the catch below.
                if (dt_typ_vat.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pDokSprTypVat_lst zwróciła nieprawidłową liczbę wierszy (" + dt_typ_vat.Rows.Count + ")");
                }

                chb_czy_kraj.Checked       = (bool)(dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_kraj"].Ordinal]);
                chb_czy_ue.Checked         = (bool)(dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_ue"].Ordinal]);
                
                // A value that is not a bool, such as a database null, leaves this three-state box
                // in its designer default, Indeterminate, which the save sends back as null.
                if (dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_kraj_ue"].Ordinal] is bool)
                    chb_czy_kraj_ue.Checked = (bool)(dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_kraj_ue"].Ordinal]);

                chb_czy_towar.Checked      = (bool)(dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_towar"].Ordinal]);
                chb_czy_usluga.Checked     = (bool)(dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_usluga"].Ordinal]);
                chb_czy_stw.CheckState     = (bool)(dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_stw"].Ordinal]) ? CheckState.Checked : CheckState.Unchecked;                

                // Setting CheckState here raises CheckStateChanged, so the Zakupy column is shown
                // or hidden to match the loaded value before the grid is filled.
                if (dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_dokwew"].Ordinal] is bool)
                    chb_czy_dokwew.CheckState = (bool)(dt_typ_vat.Rows[0].ItemArray[dt_typ_vat.Columns["czy_dokwew"].Ordinal]) ? CheckState.Checked : CheckState.Unchecked;

                // lista stawek VAT i mozliwe relacje boolowskie

                dtg_vat.DataSource = ds_typ_vat.Tables[1];

                this.Cursor = Cursors.Default;
            }
            catch (Exception q)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", q);
                return;
            }
        }

        /// <summary>
        /// The Zakupy column is visible only while internal document is fully Checked; Unchecked
        /// and Indeterminate both hide it.
        /// </summary>
        private void chb_czy_dokwew_CheckStateChanged(object sender, EventArgs e)
        {
            dtg_vat_ewdzak.Visible = chb_czy_dokwew.CheckState == CheckState.Checked;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Commits a checkbox cell that is still being edited, so its latest value is read in
            // the loop below.
            dtg_vat.CommitEdit(DataGridViewDataErrorContexts.Commit);
            SqlTransaction SQL_transaction = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                short return_value = 0;
                string msg_out = "";

                DDane vat_ewdspr = new DDane();
                DDane vat_ewdzak = new DDane();

                foreach (DataGridViewRow dgw in dtg_vat.Rows)
                {
                    if ((dgw.Cells[dtg_vat_ewdspr.Index].Value is bool) && ((bool)dgw.Cells[dtg_vat_ewdspr.Index].Value))
                        vat_ewdspr.Add((long)dgw.Cells[dtg_vat_vat_id.Index].Value);
                    // Purchase marks count only while the Zakupy column is visible, so ticks left
                    // in a hidden column are not saved.
                    if ((dgw.Cells[dtg_vat_ewdzak.Index].Value is bool) && ((bool)dgw.Cells[dtg_vat_ewdzak.Index].Value) && dtg_vat_ewdzak.Visible)
                        vat_ewdzak.Add((long)dgw.Cells[dtg_vat_vat_id.Index].Value);
                }

                // The transaction starts only after the rate lists are built, so an error while
                // reading the grid never leaves one open.
                SQL_transaction = App.SQLConnection.BeginTransaction();
                                                      
                DokSprTypVat.pDokSprTypVat(App.SQLConnection, SQL_transaction, 
                    this.Typ_vat_id,
                    chb_czy_kraj.Checked, 
                    chb_czy_ue.Checked,
                    (chb_czy_kraj_ue.CheckState == CheckState.Indeterminate) ? (bool?)null : chb_czy_kraj_ue.CheckState == CheckState.Checked,
                    chb_czy_towar.Checked,
                    chb_czy_usluga.Checked,
                    chb_czy_stw.Checked, 
                    (chb_czy_dokwew.CheckState == CheckState.Indeterminate) ? (bool?)null : chb_czy_dokwew.CheckState == CheckState.Checked,
                    PS_Usr.Nazwa, vat_ewdspr, vat_ewdzak, ref return_value, ref msg_out);
                

                this.Cursor = Cursors.Default;

                // A return code of -100 or lower rolls back and keeps the dialog open; for example
                // -100 rolls back, while -99 commits and only shows any message as information.
                if (return_value <= -100)
                {
                    SQL_transaction.Rollback();

                    if (string.IsNullOrEmpty(msg_out))
                        msg_out = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, msg_out, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else if (!string.IsNullOrEmpty(msg_out))
                {
                    MessageBox.Show(this, msg_out, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                SQL_transaction.Commit();
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception q)
            {
                // The rollback has its own catch because the transaction is still null when the
                // failure happened before BeginTransaction.
                try { SQL_transaction.Rollback(); } catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", q);
                return;
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
