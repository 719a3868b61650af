/*
 * Lets the user pick a date between min and max and then close the dialog. OK in mode 1 first
 * writes the date for Dane_id in its own transaction, and the dialog stays open if that write
 * fails. Any other mode closes with OK at once. Data returns only the date part of the picker's
 * value.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo
{
    /// <summary>
    /// Choice of a date between min and max, read back through Data. With tryb 1 the date is the
    /// new payment date of the settlement dane_id and is saved on OK (pRozDokDataPla); with tryb 0
    /// it is only handed back.
    /// </summary>
    public class frm_data_select : BaseForm
    {
        private readonly SytaVo.Controls.DateTimePicker dtp_data = new SytaVo.Controls.DateTimePicker();
        private readonly int _tryb;

        public DateTime Data { get { return dtp_data.Value.Date; } }
        public long Dane_id { get; private set; }

        public frm_data_select(string napis, DateTime data, DateTime min, DateTime max, long dane_id, int tryb)
        {
            Text = string.IsNullOrEmpty(napis) ? "Wybierz datę" : napis;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Dane_id = dane_id;
            _tryb = tryb;
            dtp_data.MinDate = min;
            dtp_data.MaxDate = max;
            // The starting date is clamped into the range: a date before min opens at min, and one
            // after max opens at max.
            dtp_data.Value = data < min ? min : data > max ? max : data;
            Button btn_ok = new Button { Text = "OK" };
            // OK has no DialogResult of its own, so only btn_ok_Click decides whether the dialog
            // closes. Cancel closes it directly.
            Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btn_ok.Click += btn_ok_Click;
            FlowLayoutPanel pan = new FlowLayoutPanel { AutoSize = true, Padding = new Padding(8) };
            pan.Controls.Add(dtp_data);
            pan.Controls.Add(btn_ok);
            pan.Controls.Add(btn_anuluj);
            Controls.Add(pan);
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (_tryb == 1)
            {
                SqlTransaction transakcja = null;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // Starts as a failure code, so if the procedure leaves blad unchanged, -255 <=
                    // -100 and the change is rolled back.
                    short blad = -255;
                    string info = "";
                    transakcja = App.SQLConnection.BeginTransaction();
                    SQL.RozDokDataPla.pRozDokDataPla(App.SQLConnection, transakcja, Dane_id, Data, PS_Usr.Nazwa, ref blad, ref info);
                    // Here -100 already counts as failure, for example -100 rolls back, while -99
                    // and 0 commit. An empty info gets a fixed error message.
                    if (blad <= -100)
                    {
                        transakcja.Rollback();
                        Cursor = Cursors.Default;
                        MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Nie zmieniono daty płatności !" : info, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    transakcja.Commit();
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    try { if (transakcja != null) transakcja.Rollback(); }
                    catch { }
                    Cursor = Cursors.Default;
                    App.OnError(this, "zapisu daty płatności", ex);
                    // After an exception the dialog stays open with DialogResult unset, so the
                    // user can try again or cancel.
                    return;
                }
            }
            // Mode 1 reaches this point only after a commit. Every other mode reaches it directly.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
