/*
 * Edits up to two attributes of one batch, a text value and a date value, identified by its id.
 * The constructor fills each row's label and value, or hides the row when its name is empty. OK
 * sends both values through SQL.TowarPartia.pTowarPartiaCechaEdit in a transaction on the shared
 * App.SQLConnection, then commits and closes with DialogResult.OK unless the returned code signals
 * an error.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    public partial class frm_towar_partia_cecha_edit : SytaVo.Controls.FormList
    {
        public Int64 Partia_id { get; private set; }

        public frm_towar_partia_cecha_edit(Int64 partia_id, string cecha_nazwa, string cecha, string cechad_nazwa, DateTime? cechad)
        {
            InitializeComponent();
            Partia_id = partia_id;
            txt_symbol.Text = Partia_id.ToString();
            // An empty name hides the row and shrinks the form by the panel height (26 for this
            // row), so the flow panel moves the date row up and no gap is left.
            if (string.IsNullOrEmpty(cecha_nazwa))
            {
                pan_cecha.Visible = false;
                this.Height -= pan_cecha.Height;
            }
            else
            {
                lbl_cecha.Text = cecha_nazwa;
                txt_cecha.Text = cecha;
            }

            if (string.IsNullOrEmpty(cechad_nazwa))
            {
                pan_cechad.Visible = false;
                this.Height -= pan_cechad.Height;
            }
            else
            {
                lbl_cechad.Text = cechad_nazwa;
                dtp_cechad.Value = cechad;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control, wrapping around and entering nested panels,
            // unless a Button has focus; the key is then consumed by the return true at the end.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlTransaction trans = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Int16 w_rt = 0;
                String w_msg = "";
                trans = App.SQLConnection.BeginTransaction();
                // Hidden rows still pass their values here; w_rt and w_msg come back through ref.
                SQL.TowarPartia.pTowarPartiaCechaEdit(App.SQLConnection, trans, Partia_id, txt_cecha.Text, dtp_cechad.Value, PS_Usr.Nazwa, ref w_rt, ref w_msg);
                this.Cursor = Cursors.Default;
                // A code of -100 or below is a failure: roll back and keep the form open. Any
                // other code commits, and a message is then only informational.
                if (w_rt <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(w_msg))
                        w_msg = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, w_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (!string.IsNullOrEmpty(w_msg))
                    {
                        MessageBox.Show(this, w_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    trans.Commit();
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The rollback has its own try so that a null or finished transaction cannot
                    // hide the original exception passed to App.OnError.
                    trans.Rollback();
                }
                catch
                {
                }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
