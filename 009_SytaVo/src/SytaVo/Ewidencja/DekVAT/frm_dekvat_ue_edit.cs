/*
 * Edits one position of a VAT-UE declaration. The constructor builds the controls, wires Load to
 * Wczytaj and wires the save button to Zapisz. Wczytaj fills the controls from the first row that
 * pDekVatUEPoz_lst returns for the position and declaration ids, reading each column through Pole,
 * so either a plain or an s_-prefixed column name is accepted. Zapisz sends every control value,
 * plus the contractor id kept from loading, to pDekVatUEPoz inside one transaction. It commits
 * only when the returned code is above -100, then stores the returned id and closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Ewidencja.DekVAT
{
    /// <summary>
    /// One position of the VAT-UE declaration (the declaration list opens it): the kind of
    /// supply, the contractor with its country and NIP, and the value; read by pDekVatUEPoz_lst
    /// and saved by pDekVatUEPoz. Dekvat_ue_poz_id is the position's id after saving.
    /// </summary>
    public class frm_dekvat_ue_edit : BaseForm
    {
        private readonly CheckBox chb_czy_towar_dostawa = new CheckBox { Text = "Dostawa towarów", AutoSize = true };
        private readonly CheckBox chb_czy_towar_nabycie = new CheckBox { Text = "Nabycie towarów", AutoSize = true };
        private readonly CheckBox chb_czy_usluga_dostawa = new CheckBox { Text = "Świadczenie usług", AutoSize = true };
        private readonly CheckBox chb_czy_trojstronna = new CheckBox { Text = "Transakcja trójstronna", AutoSize = true };
        private readonly TextBox txt_kontrahent = new TextBox { Width = 300 };
        private readonly TextBox txt_kontrahent_kraj = new TextBox { Width = 60 };
        private readonly TextBox txt_kontrahent_nip = new TextBox { Width = 200 };
        private readonly NumericUpDown num_wartosc = new NumericUpDown { DecimalPlaces = 2, Minimum = -999999999, Maximum = 999999999, Width = 150 };
        /// <summary>
        /// Contractor id taken from the loaded row and sent back unchanged on save; no control
        /// edits it, so a new position saves 0.
        /// </summary>
        private long _kontrahent_id;

        /// <summary>
        /// Starts as the id passed in; after a committed save it holds the id pDekVatUEPoz returned
        /// through its ref parameter, so the caller can read the id of a newly added position.
        /// </summary>
        public long Dekvat_ue_poz_id { get; private set; }
        public long Dekvat_ue_id { get; private set; }

        public frm_dekvat_ue_edit(long dekvat_ue_poz_id, long dekvat_ue_id, bool czy_podglad)
        {
            Name = "frm_dekvat_ue_edit";
            Dekvat_ue_poz_id = dekvat_ue_poz_id;
            Dekvat_ue_id = dekvat_ue_id;
            Rodzaj = czy_podglad ? FormListRodzaj.Podglad : FormListRodzaj.Edycja;
            Text = "VAT-UE - pozycja";
            // In preview the whole panel is disabled, which locks every field through one flag,
            // and the save button below is hidden.
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Enabled = !czy_podglad };
            flow.Controls.AddRange(new Control[] { chb_czy_towar_dostawa, chb_czy_towar_nabycie, chb_czy_usluga_dostawa, chb_czy_trojstronna,
                new Label { Text = "Kontrahent:", AutoSize = true }, txt_kontrahent, new Label { Text = "Kraj:", AutoSize = true }, txt_kontrahent_kraj,
                new Label { Text = "NIP:", AutoSize = true }, txt_kontrahent_nip, new Label { Text = "Wartość:", AutoSize = true }, num_wartosc });
            var btn_zapisz = new Button { Text = "Zapisz", Dock = DockStyle.Bottom, Visible = !czy_podglad };
            btn_zapisz.Click += delegate { Zapisz(); };
            Controls.Add(flow);
            Controls.Add(btn_zapisz);
            ClientSize = new Size(330, 380);
            // Data is read when the form loads, after every control above exists.
            Load += delegate { Wczytaj(); };
        }

        /// <summary>
        /// Returns the value of column nazwa, or of s_nazwa when only that exists, or null when
        /// neither exists; DBNull also becomes null so callers can supply a default with ??.
        /// Example: a row with s_wartosc and no wartosc yields the s_wartosc value.
        /// </summary>
        private static object Pole(DataRow r, string nazwa)
        {
            DataColumnCollection c = r.Table.Columns;
            object v = c.Contains(nazwa) ? r[nazwa] : c.Contains("s_" + nazwa) ? r["s_" + nazwa] : null;
            return v == DBNull.Value ? null : v;
        }

        private void Wczytaj()
        {
            // An id of zero or less is a new position, so the fields keep their defaults and
            // nothing is read.
            if (Dekvat_ue_poz_id <= 0) return;
            try
            {
                DataTable t = SytaVo.SQL.DekVATUE.pDekVatUEPoz_lst(App.SQLConnection, null, Dekvat_ue_poz_id, Dekvat_ue_id);
                // No matching row leaves the form with its defaults.
                if (t.Rows.Count == 0) return;
                DataRow r = t.Rows[0];
                chb_czy_towar_dostawa.Checked = Convert.ToBoolean(Pole(r, "czy_towar_dostawa") ?? false);
                chb_czy_towar_nabycie.Checked = Convert.ToBoolean(Pole(r, "czy_towar_nabycie") ?? false);
                chb_czy_usluga_dostawa.Checked = Convert.ToBoolean(Pole(r, "czy_usluga_dostawa") ?? false);
                chb_czy_trojstronna.Checked = Convert.ToBoolean(Pole(r, "czy_trojstronna") ?? false);
                _kontrahent_id = Convert.ToInt64(Pole(r, "kontrahent_id") ?? 0L);
                txt_kontrahent.Text = Convert.ToString(Pole(r, "kontrahent"));
                txt_kontrahent_kraj.Text = Convert.ToString(Pole(r, "kontrahent_kraj"));
                txt_kontrahent_nip.Text = Convert.ToString(Pole(r, "kontrahent_nip"));
                // NumericUpDown.Value throws ArgumentOutOfRangeException for an amount outside
                // ±999999999; that lands in the catch below and is reported through App.OnError.
                num_wartosc.Value = Convert.ToDecimal(Pole(r, "wartosc") ?? 0m);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void Zapisz()
        {
            SqlTransaction transakcja = null;
            try
            {
                // blad starts at -255, which counts as failure, so if the procedure never sets it
                // the save is rolled back.
                short blad = -255;
                string info = "";
                // The id goes into a local so Dekvat_ue_poz_id changes only after a commit; a
                // rolled-back save keeps the old id.
                long id = Dekvat_ue_poz_id;
                transakcja = App.SQLConnection.BeginTransaction();
                SytaVo.SQL.DekVATUE.pDekVatUEPoz(App.SQLConnection, transakcja, ref id, Dekvat_ue_id, chb_czy_towar_dostawa.Checked, chb_czy_towar_nabycie.Checked,
                    chb_czy_usluga_dostawa.Checked, chb_czy_trojstronna.Checked, _kontrahent_id, txt_kontrahent.Text, txt_kontrahent_kraj.Text, txt_kontrahent_nip.Text,
                    num_wartosc.Value, PS_Usr.Nazwa, ref blad, ref info);
                // A code of -100 or lower means failure: roll back, show info or a stock message
                // when info is empty, and keep the form open for correction.
                if (blad <= -100)
                {
                    transakcja.Rollback();
                    MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                transakcja.Commit();
                Dekvat_ue_poz_id = id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Rollback sits in its own try because transakcja is still null when
                // BeginTransaction itself threw; any error here is ignored so the original
                // exception is the one reported.
                try { transakcja.Rollback(); } catch { }
                App.OnError(this, "podczas zapisu", ex);
            }
        }
    }
}
