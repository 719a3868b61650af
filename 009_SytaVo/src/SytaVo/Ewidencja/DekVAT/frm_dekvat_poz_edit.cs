/*
 * Edits one line of a VAT-27 return. OnShown fills the fields from the stored line when an id was
 * given. Zapisz saves the fields in a transaction and closes with OK, keeping the id the procedure
 * returned. In preview the fields are disabled and the button only closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.DekVAT
{
    /// <summary>
    /// A line of a VAT-27 return (pDekVat27Poz_lst): the contractor, its NIP, the value and whether it is
    /// goods or a service, saved by pDekVat27Poz. A new line (id 0) belongs to the return dekvat_27_id.
    /// </summary>
    public class frm_dekvat_poz_edit : BaseForm
    {
        /// <summary>
        /// The line's id: 0 for a new line, and set after a successful save.
        /// </summary>
        public long DekVAT_27_poz_id { get; private set; }
        /// <summary>
        /// The return the line belongs to, which a loaded line replaces with its stored value.
        /// </summary>
        public long DekVAT_27_id { get; private set; }

        private readonly TextBox txt_kontrahent = new TextBox { Width = 300 };
        private readonly TextBox txt_kontrahent_nip = new TextBox { Width = 150 };
        /// <summary>
        /// The value accepts any decimal, including negative ones.
        /// </summary>
        private readonly NumericUpDown num_wartosc = new NumericUpDown { DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue, Width = 150 };
        private readonly CheckBox chb_czy_towar = new CheckBox { Text = "towar", AutoSize = true };
        private readonly CheckBox chb_czy_usluga = new CheckBox { Text = "usługa", AutoSize = true };

        public frm_dekvat_poz_edit(long dekvat_27_poz_id, long dekvat_27_id, bool czy_podglad)
        {
            DekVAT_27_poz_id = dekvat_27_poz_id;
            DekVAT_27_id = dekvat_27_id;
            Rodzaj = czy_podglad ? FormListRodzaj.Podglad : FormListRodzaj.Edycja;
            Text = "Deklaracja VAT-27 - pozycja";
            ClientSize = new Size(420, 200);
            // In preview all fields are disabled together through their panel.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Enabled = !czy_podglad };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Kontrahent", AutoSize = true }, txt_kontrahent, new Label { Text = "NIP", AutoSize = true }, txt_kontrahent_nip,
                new Label { Text = "Wartość", AutoSize = true }, num_wartosc, chb_czy_towar, chb_czy_usluga });
            var btn_ok = new Button { Text = czy_podglad ? "Zamknij" : "Zapisz", Dock = DockStyle.Bottom };
            btn_ok.Click += delegate { if (czy_podglad) Close(); else Zapisz(); };
            Controls.Add(panel);
            Controls.Add(btn_ok);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A new line has nothing to load.
            if (DekVAT_27_poz_id == 0)
                return;
            try
            {
                DataTable dt = DekVAT27.pDekVat27Poz_lst(App.SQLConnection, null, DekVAT_27_poz_id, DekVAT_27_id);
                // When no row is found the fields stay empty, and a save then sends them with the
                // id given.
                if (dt.Rows.Count == 0)
                    return;
                DataRow r = dt.Rows[0];
                // The stored return id wins over the one the caller passed.
                DekVAT_27_id = Convert.ToInt64(r["dekvat_27_id"]);
                txt_kontrahent.Text = r["kontrahent"].ToString();
                txt_kontrahent_nip.Text = r["kontrahent_nip"].ToString();
                num_wartosc.Value = Convert.ToDecimal(r["wartosc"]);
                chb_czy_towar.Checked = Convert.ToBoolean(r["czy_towar"]);
                chb_czy_usluga.Checked = Convert.ToBoolean(r["czy_usluga"]);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void Zapisz()
        {
            SqlTransaction t = null;
            try
            {
                // The start value -255 is kept unless the procedure sets the code.
                short blad = -255;
                string info = "";
                // A local copy goes by reference so the property changes only after the commit
                // succeeds.
                long id = DekVAT_27_poz_id;
                t = App.SQLConnection.BeginTransaction();
                DekVAT27Poz.pDekVat27Poz(App.SQLConnection, t, ref id, DekVAT_27_id, txt_kontrahent.Text, txt_kontrahent_nip.Text, num_wartosc.Value,
                    chb_czy_towar.Checked, chb_czy_usluga.Checked, PS_Usr.Nazwa, ref blad, ref info);
                // A code of -100 or less rolls back and leaves the form open for correction.
                if (blad <= -100)
                {
                    t.Rollback();
                    MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                t.Commit();
                // After the commit the property holds the procedure's id, for example a new id in
                // place of 0, and callers read it after OK.
                DekVAT_27_poz_id = id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                try { t.Rollback(); } catch { }
                App.OnError(this, "zapisu pozycji", ex);
            }
        }
    }
}
