/*
 * Dialog that re-links one payment record to either the Sprzedaż or the Zakup category.
 * btn_ok_Click maps the checked box to 2010 or 2020. It then calls pRozPla_edit in a transaction
 * on the shared App.SQLConnection. It commits, sets DialogResult OK and closes only when the
 * procedure reports no failure. Cancel and Escape close the form without writing anything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.RozDok
{
    public partial class frm_rozpla_obiekt_edit : FormList
    {
        Int64 _rozpla_id = 0;
        /// <summary>
        /// Returns the id passed to the constructor; the form never changes it.
        /// </summary>
        public Int64 RozPla_id { get { return _rozpla_id; } }
        public frm_rozpla_obiekt_edit(Int64 rozpla_id)
        {
            InitializeComponent();
            _rozpla_id = rozpla_id; 
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (!(this.ActiveControl is Button))
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }

        #region buttony
        private void btn_ok_Click(object sender, EventArgs e)
        {
            Int64 rozpla_objid = 0;
            // Sprzedaż wins when both boxes are checked. When neither is checked, focus moves to
            // Sprzedaż and nothing is saved.
            if (chb_sprzedaz.Checked)
                rozpla_objid = 2010;
            else if (chb_zakup.Checked)
                rozpla_objid = 2020;
            else
            {
                chb_sprzedaz.Select();
                return;
            }

            SqlTransaction transaction = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                short blad = 0;
                String info = "";

                transaction = App.SQLConnection.BeginTransaction();
                // The procedure reports its outcome through blad and a message through info.
                SytaVo.SQL.RozDok.pRozPla_edit(App.SQLConnection, transaction, _rozpla_id, rozpla_objid, ref blad, ref info);

                this.Cursor = Cursors.Default;
                // Only blad at or below -100 counts as failure and is rolled back. A value such as
                // -5 or 0 commits, and any non-empty info is shown as an information message
                // first.
                if (blad <= -100)
                {
                    transaction.Rollback();
                    if (String.IsNullOrEmpty(info))
                        info = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, info, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!String.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                transaction.Commit();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The transaction is still null if BeginTransaction threw; the empty catch absorbs
                // that case and any rollback error, so the message below is still shown.
                try { transaction.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                // The dialog stays open after an error so the user can try again.
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]"
                    , "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
