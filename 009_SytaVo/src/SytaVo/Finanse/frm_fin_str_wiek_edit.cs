/*
 * Dialog that loads one age bracket when given a positive id and lets the user change its name and
 * its from and to day counts. On OK it saves them in a transaction of its own. The saved id is
 * written back into _finwiek_id and exposed through Finwiek_id, so a caller that opened it with 0
 * can read the new id after DialogResult.OK. Cancel only closes the form, leaving DialogResult as
 * Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Editor of an age bracket of the ageing of receivables and payables (frm_fin_definicje): its
    /// name and its range of days overdue; saved by pFinStrWiek, whose status is read as in the
    /// definitions' delete.
    /// </summary>
    public class frm_fin_str_wiek_edit : Controls.FormList
    {
        /// <summary>
        /// Not readonly, because a successful save replaces it with the id the procedure returns.
        /// </summary>
        private long _finwiek_id;
        private readonly TextBox txt_nazwa;
        private readonly NumericUpDown num_dni_od, num_dni_do;

        public long Finwiek_id { get { return _finwiek_id; } }

        public frm_fin_str_wiek_edit(long finwiek_id)
        {
            _finwiek_id = finwiek_id;
            Text = finwiek_id > 0 ? "Przedział struktury wiekowej - edycja" : "Przedział struktury wiekowej - nowy";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(340, 130);
            txt_nazwa = new TextBox { Location = new Point(90, 12), Width = 238 };
            // The range is that of short, since both values are cast to short for the procedure.
            // Negative day counts can be entered.
            num_dni_od = new NumericUpDown { Minimum = short.MinValue, Maximum = short.MaxValue, Location = new Point(90, 44), Width = 80 };
            num_dni_do = new NumericUpDown { Minimum = short.MinValue, Maximum = short.MaxValue, Location = new Point(248, 44), Width = 80 };
            var btn_ok = new Button { Text = "OK", Location = new Point(172, 94) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(253, 94) };
            btn_ok.Click += btn_ok_Click;
            btn_anuluj.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { new Label { Text = "Nazwa:", Location = new Point(12, 15), AutoSize = true }, txt_nazwa,
                new Label { Text = "Dni od:", Location = new Point(12, 47), AutoSize = true }, num_dni_od,
                new Label { Text = "do:", Location = new Point(210, 47), AutoSize = true }, num_dni_do, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A new bracket (id 0 or less) has nothing to load and keeps an empty name and zero
            // days.
            if (_finwiek_id <= 0) return;
            try
            {
                DataTable dt = FinStrWiek.pFinStrWiek_lst(App.SQLConnection, null, _finwiek_id);
                // With no row, the fields stay as they are and no message is shown.
                if (dt.Rows.Count < 1) return;
                txt_nazwa.Text = dt.Rows[0]["nazwa"].ToString();
                // Should a stored value fall outside short's range, the Value setter throws and
                // the catch below reports it.
                num_dni_od.Value = Convert.ToDecimal(dt.Rows[0]["dni_od"]);
                num_dni_do.Value = Convert.ToDecimal(dt.Rows[0]["dni_do"]);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the name is checked here. The day values go to the procedure without any check.
            if (string.IsNullOrWhiteSpace(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txt_nazwa.Select();
                return;
            }
            System.Data.SqlClient.SqlTransaction tran = null;
            try
            {
                // A local copy goes to the procedure by ref, so _finwiek_id changes only after the
                // commit succeeds.
                long finwiek_id = _finwiek_id;
                // blad starts at -255, which the check below treats as an unexpected error, so it
                // counts as a failure unless the procedure sets it.
                short blad = -255;
                string info = "";
                Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                FinStrWiek.pFinStrWiek(App.SQLConnection, tran, ref finwiek_id, txt_nazwa.Text, (short)num_dni_od.Value, (short)num_dni_do.Value, PS_Usr.Nazwa, ref blad, ref info);
                Cursor = Cursors.Default;
                // A value of -100 or below means failure. The transaction is rolled back, and info
                // is shown unless it is empty or blad is still -255, in which case a generic
                // message is used. For example, blad -150 with info set shows info, and blad -255
                // shows the generic text.
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(this, string.IsNullOrEmpty(info) || blad <= -255 ? "Wystąpił nieoczekiwany błąd podczas zapisu danych !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tran.Commit();
                // Any other value commits. A non-empty info is then shown as a notice, for example
                // blad 0 with a warning text.
                if (!string.IsNullOrEmpty(info)) MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                _finwiek_id = finwiek_id;
                // Setting DialogResult to OK before Close tells the caller the save went through.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Rollback can throw itself, for example once the commit has run or when the
                // connection is broken. Its exception is dropped so that the first one is the one
                // reported.
                try { tran?.Rollback(); }
                catch (Exception) { }
                App.OnError(this, "zapisu danych", ex);
            }
        }
    }
}
