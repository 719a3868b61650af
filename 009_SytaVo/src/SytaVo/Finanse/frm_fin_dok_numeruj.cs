using System;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Renumbers the ledger documents of a plan (pFinDokNumeruj) from the chosen document, or from
    /// a date when none is chosen; the document list reloads on OK.
    /// </summary>
    public class frm_fin_dok_numeruj : Controls.FormList
    {
        private readonly long _plan_id;
        private readonly long _findok_id;
        private readonly DateTimePicker dtp_data = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(150, 12), Width = 120 };
        private readonly CheckBox chb_od_dok = new CheckBox { Text = "Od wybranego dokumentu", Location = new Point(12, 44), AutoSize = true };

        public frm_fin_dok_numeruj(long plan_id, long findok_id, DateTime data)
        {
            _plan_id = plan_id;
            _findok_id = findok_id;
            Text = "Przenumerowanie dokumentów";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 120);
            dtp_data.Value = data > dtp_data.MinDate ? data : App.OkresBierzacy.Okres_od;
            chb_od_dok.Enabled = chb_od_dok.Checked = findok_id > 0;
            var btn_ok = new Button { Text = "OK", Location = new Point(132, 84) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(213, 84) };
            btn_ok.Click += btn_ok_Click;
            btn_anuluj.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { new Label { Text = "Numeruj od dnia:", Location = new Point(12, 15), AutoSize = true }, dtp_data, chb_od_dok, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlTransaction tran = null;
            try
            {
                short blad = -255;
                string info = "";
                Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                FinDokNumeruj.pFinDokNumeruj(App.SQLConnection, tran, _plan_id, chb_od_dok.Checked ? _findok_id : 0, dtp_data.Value.Date, PS_Usr.Nazwa, ref blad, ref info);
                Cursor = Cursors.Default;
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(this, string.IsNullOrEmpty(info) || blad <= -255 ? "Wystąpił nieoczekiwany błąd podczas numerowania !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tran.Commit();
                if (!string.IsNullOrEmpty(info)) MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                try { tran?.Rollback(); }
                catch (Exception) { }
                App.OnError(this, "numerowania dokumentów", ex);
            }
        }
    }
}
