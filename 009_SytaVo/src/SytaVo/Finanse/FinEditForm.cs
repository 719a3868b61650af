using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Common frame of the small ledger definition editors (journal, folder, plan, plan position,
    /// index): labelled fields in one column, OK and Cancel. OK runs the window's Zapisz in a
    /// transaction and reads its status as frm_finskorobi_edit does: blad &lt;= -100 rolls back
    /// and shows info, otherwise the window closes with OK. A field named for a column is filled
    /// from the first row of the window's Pobierz.
    /// </summary>
    public abstract class FinEditForm : Controls.FormList
    {
        private int _y = 12;

        protected FinEditForm(string text)
        {
            Text = text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        protected T Pole<T>(string etykieta, string kolumna, T control) where T : Control
        {
            control.Name = kolumna;
            Controls.Add(new Label { Text = etykieta, Location = new Point(12, _y + 3), AutoSize = true });
            control.Location = new Point(130, _y);
            if (!(control is CheckBox)) control.Width = 250;
            Controls.Add(control);
            _y += 30;
            return control;
        }

        protected void Przyciski()
        {
            ClientSize = new Size(392, _y + 40);
            var btn_ok = new Button { Text = "OK", Location = new Point(224, _y + 6) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(305, _y + 6) };
            btn_ok.Click += btn_ok_Click;
            btn_anuluj.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        /// <summary>The saved row of an edited item (its _lst procedure), or null for a new one.</summary>
        protected virtual DataTable Pobierz() { return null; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                DataTable dt = Pobierz();
                if (dt == null || dt.Rows.Count == 0) return;
                foreach (Control c in Controls)
                {
                    object v = dt.Columns.Contains(c.Name) ? dt.Rows[0][c.Name] : DBNull.Value;
                    if (v == DBNull.Value) continue;
                    if (c is CheckBox) ((CheckBox)c).Checked = Convert.ToBoolean(v);
                    else if (c is ComboBox && ((ComboBox)c).DataSource != null) ((ComboBox)c).SelectedValue = v;
                    else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(v);
                    else if (c is DateTimePicker) ((DateTimePicker)c).Value = Convert.ToDateTime(v);
                    else c.Text = Convert.ToString(v);
                }
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>Saves the window's data; the procedure's status comes back in blad and info.</summary>
        protected abstract void Zapisz(SqlTransaction tran, ref short blad, ref string info);

        protected static bool Wymagane(Control control, string nazwa)
        {
            if (control.Text.Trim().Length > 0) return true;
            MessageBox.Show(control.FindForm(), "Proszę podać pole \"" + nazwa + "\" !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            control.Focus();
            return false;
        }

        protected virtual bool Sprawdz() { return true; }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (!Sprawdz()) return;
            SqlTransaction tran = null;
            try
            {
                short blad = -255;
                string info = "";
                Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                Zapisz(tran, ref blad, ref info);
                Cursor = Cursors.Default;
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(this, string.IsNullOrEmpty(info) || blad <= -255 ? "Wystąpił nieoczekiwany błąd podczas zapisu danych !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                App.OnError(this, "zapisu danych", ex);
            }
        }
    }
}
