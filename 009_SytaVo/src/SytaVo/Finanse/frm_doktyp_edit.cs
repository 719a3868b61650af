/*
 * Builds a fixed dialog that edits or adds a finance document type. The constructor lays out six
 * labelled controls in 28-pixel rows, followed by Zapisz and Anuluj buttons. OnShown fills the
 * controls from pFinDokTyp_lst when editing an existing type. Zapisz checks the name, then saves
 * through pFinDokTyp inside FormListaSiatka.Wykonaj. Only on success does it store the returned id
 * in Typ_id and close the form with DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The editor of a finance document type (finance definitions): name, numbering mask, number
    /// length and fill character, order and whether it is active, saved through pFinDokTyp.
    /// An id above 0 edits, 0 adds.
    /// </summary>
    public class frm_doktyp_edit : FormList
    {
        /// <summary>
        /// This field is not readonly because a successful save replaces it with the id the
        /// procedure returns, which callers then read through Typ_id.
        /// </summary>
        private long _typ_id;
        private readonly TextBox txt_nazwa = new TextBox { MaxLength = 100 };
        private readonly TextBox txt_maska = new TextBox { MaxLength = 50 };
        /// <summary>
        /// Caps the number length at 20 digits, well within the short it is cast to on save.
        /// </summary>
        private readonly NumericUpDown num_numer_dl = new NumericUpDown { Maximum = 20 };
        /// <summary>
        /// One fill character, which defaults to "0".
        /// </summary>
        private readonly TextBox txt_numer_zn = new TextBox { MaxLength = 1, Text = "0" };
        /// <summary>
        /// The upper bound of short.MaxValue keeps the (short) cast in Zapisz from overflowing.
        /// </summary>
        private readonly NumericUpDown num_sort = new NumericUpDown { Maximum = short.MaxValue };
        private readonly CheckBox chk_aktywny = new CheckBox { Text = "Aktywny", Checked = true };

        public long Typ_id { get { return _typ_id; } }

        public frm_doktyp_edit(long typ_id)
        {
            _typ_id = typ_id;
            Text = typ_id > 0 ? "Typ dokumentu - edycja" : "Typ dokumentu - nowy";
            ClientSize = new Size(390, 215);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            int y = 12;
            // Each pair becomes a label at x 12 and the control at x 120. The checkbox gets an
            // empty label because it shows its own text. After six rows y is 12 + 6 × 28 = 180, so
            // the buttons sit at 188 inside the 215-pixel client area.
            foreach (var p in new[] { Tuple.Create("Nazwa", (Control)txt_nazwa), Tuple.Create("Maska", (Control)txt_maska),
                Tuple.Create("Długość numeru", (Control)num_numer_dl), Tuple.Create("Znak numeru", (Control)txt_numer_zn),
                Tuple.Create("Kolejność", (Control)num_sort), Tuple.Create("", (Control)chk_aktywny) })
            {
                Controls.Add(new Label { Text = p.Item1, Location = new Point(12, y + 3), AutoSize = true });
                p.Item2.Location = new Point(120, y);
                p.Item2.Width = 250;
                Controls.Add(p.Item2);
                y += 28;
            }
            var btn_ok = new Button { Text = "Zapisz", Location = new Point(214, y + 8) };
            var btn_anuluj = new Button { Text = "Anuluj", Location = new Point(295, y + 8), DialogResult = DialogResult.Cancel };
            // The save button has no DialogResult, so a failed check or save keeps the window
            // open; DialogResult is set only after success.
            btn_ok.Click += delegate { Zapisz(); };
            btn_anuluj.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A new type (id 0 or below) has nothing to load and keeps the constructor's defaults.
            if (_typ_id <= 0) return;
            try
            {
                DataTable dt = FinDokTyp.pFinDokTyp_lst(App.SQLConnection, _typ_id);
                // Anything other than exactly one row leaves the defaults in place without a
                // message.
                if (dt.Rows.Count != 1) return;
                DataRow r = dt.Rows[0];
                txt_nazwa.Text = Convert.ToString(r["nazwa"]);
                txt_maska.Text = Convert.ToString(r["maska"]);
                // Numeric columns go through Convert.ToDecimal because NumericUpDown.Value is a
                // decimal; a conversion or range error lands in the catch below.
                num_numer_dl.Value = Convert.ToDecimal(r["numer_dl"]);
                txt_numer_zn.Text = Convert.ToString(r["numer_zn"]);
                num_sort.Value = Convert.ToDecimal(r["sort"]);
                chk_aktywny.Checked = Convert.ToBoolean(r["aktywny"]);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void Zapisz()
        {
            // An empty or whitespace-only name is rejected before any database call.
            if (txt_nazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Proszę podać nazwę !", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The procedure writes into a local copy, so a failed save leaves _typ_id unchanged.
            long id = _typ_id;
            if (FormListaSiatka.Wykonaj(this, "zapisywania", (SqlTransaction t, ref short blad, ref string info) =>
                FinDokTypZapis.pFinDokTyp(App.SQLConnection, t, ref id, txt_nazwa.Text.Trim(), txt_maska.Text, (short)num_numer_dl.Value,
                    txt_numer_zn.Text, chk_aktywny.Checked, (short)num_sort.Value, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info)))
            {
                _typ_id = id;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
