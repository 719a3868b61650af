/*
 * Edits or adds one purchase register type in a fixed dialog with a name box and an active check
 * box. OnShown loads the existing row when the id is above 0. Zapisz checks the name and saves it
 * in one transaction run by FormListaSiatka.Wykonaj. After a successful save the id returned by
 * the procedure replaces _typrej_id, so a caller that reads TypRej_id after an OK result gets the
 * new row's id when a type was added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The editor of a purchase register type (definitions of purchase): name and whether it is
    /// active, saved through pDokZakTypRej. An id above 0 edits, 0 adds.
    /// </summary>
    public class frm_dok_zak_typrej_edit : FormList
    {
        private long _typrej_id;
        private readonly TextBox txt_nazwa = new TextBox { Location = new Point(90, 12), Width = 280, MaxLength = 100 };
        private readonly CheckBox chk_aktywny = new CheckBox { Location = new Point(90, 40), Text = "Aktywny", Checked = true };

        public long TypRej_id { get { return _typrej_id; } }

        public frm_dok_zak_typrej_edit(long typrej_id)
        {
            _typrej_id = typrej_id;
            Text = typrej_id > 0 ? "Rejestr zakupu - edycja" : "Rejestr zakupu - nowy";
            ClientSize = new Size(390, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var btn_ok = new Button { Text = "Zapisz", Location = new Point(214, 72) };
            var btn_anuluj = new Button { Text = "Anuluj", Location = new Point(295, 72), DialogResult = DialogResult.Cancel };
            btn_ok.Click += delegate { Zapisz(); };
            btn_anuluj.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { new Label { Text = "Nazwa", Location = new Point(12, 15), AutoSize = true }, txt_nazwa, chk_aktywny, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A new type (id 0 or below) has nothing to load, so the defaults stay: an empty name
            // and Aktywny ticked.
            if (_typrej_id <= 0) return;
            try
            {
                DataTable dt = DokZakTypRej.pDokZakTypRej_lst(App.SQLConnection, _typrej_id);
                // Only a single matching row fills the fields; no row, or several rows, leave them
                // as they are.
                if (dt.Rows.Count != 1) return;
                txt_nazwa.Text = Convert.ToString(dt.Rows[0]["nazwa"]);
                // The active flag is read only when the list returns that column; otherwise the
                // check box keeps its current state.
                if (dt.Columns.Contains("aktywny")) chk_aktywny.Checked = Convert.ToBoolean(dt.Rows[0]["aktywny"]);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void Zapisz()
        {
            if (txt_nazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Proszę podać nazwę !", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A local copy goes by ref so the procedure can return the new id. _typrej_id changes
            // only when Wykonaj reports success, so a failed save leaves the form on the same
            // record.
            long id = _typrej_id;
            if (FormListaSiatka.Wykonaj(this, "zapisywania", (SqlTransaction t, ref short blad, ref string info) =>
                DokZakTypRej.pDokZakTypRej(App.SQLConnection, t, ref id, txt_nazwa.Text.Trim(), chk_aktywny.Checked, ref blad, ref info)))
            {
                _typrej_id = id;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
