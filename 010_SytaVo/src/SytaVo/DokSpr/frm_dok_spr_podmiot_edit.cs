/*
 * Edits one party entry of a document in a modal dialog: the caller passes a DokSprPodmiot,
 * OnShown loads the country and role lists from the database and then copies the object's fields
 * into the controls, and the OK button validates and writes the controls back into that same
 * object before closing with DialogResult.OK. Choosing a counterparty in cmb_kontrahent overwrites
 * the address, tax, contact and role fields with that counterparty's data. Cancel and Escape close
 * without writing anything back.
 */
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_podmiot_edit : Controls.BaseForm
    {
        /// <summary>
        /// The same instance the caller passed in; btn_ok_Click changes it in place, so the caller
        /// sees the edits through its own reference too.
        /// </summary>
        public DokSprPodmiot Podmiot { get; private set; }

        public frm_dok_spr_podmiot_edit(DokSprPodmiot podmiot)
        {
            InitializeComponent();

            Podmiot = podmiot;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the database queries below block the UI thread.
            Application.DoEvents();

            // The lists must be loaded before the values are applied, otherwise SelectedValue and
            // Text on these combos have nothing to match.
            cmb_kraj_load();
            cmb_rola_load();

            cmb_kontrahent.SelectedItemID = Podmiot.Kontrahent_id;
            cmb_kontrahent.Text = Podmiot.Nazwa;
            cmb_rola.SelectedValue = Podmiot.Rola;
            chb_rola_czy_inna.Checked = Podmiot.RolaInna == 1;
            txt_rola_inna.Text = Podmiot.OpisRoli;

            num_udzial.Value = Podmiot.Udzial;

            // If setting SelectedItemID above raised SelectedIndexChanged, the handler's copied
            // values are replaced here by the stored ones, so this order keeps the saved entry
            // intact.
            cmb_kraj.Text = Podmiot.KodKraju;
            txt_nip.Text = Podmiot.NIP;
            txt_nrEORI.Text = Podmiot.NrEORI;
            txt_idWew.Text = Podmiot.IDWew;
            txt_nrKlienta.Text = Podmiot.NrKlienta;

            cmb_adres_kraj.Text = Podmiot.Adres_KodKraju;
            txt_adresL1.Text = Podmiot.Adres_AdresL1;
            txt_adresL2.Text = Podmiot.Adres_AdresL2;
            txt_adres_gln.Text = Podmiot.Adres_GLN;

            cmb_adresKoresp_kraj.Text = Podmiot.AdresKoresp_KodKraju;
            txt_adresKorespL1.Text = Podmiot.AdresKoresp_AdresL1;
            txt_adresKorespL2.Text = Podmiot.AdresKoresp_AdresL2;
            txt_adresKoresp_gln.Text = Podmiot.AdresKoresp_GLN;

            txt_telefon.Text = Podmiot.Telefon1;
            txt_email.Text = Podmiot.Email1;

            // Reset last, so the assignments above do not count as user changes.
            this.DataChenged = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter acts like Tab and moves focus to the next control, except when a Button has
            // focus.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                return true;
            }
            else
            {
                if (keyData == Keys.Escape)
                {
                    Close();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void chb_rola_czy_inna_CheckedChanged(object sender, EventArgs e)
        {
            // The two controls sit at the same position, so exactly one of them is visible at a
            // time.
            cmb_rola.Visible = !chb_rola_czy_inna.Checked;
            txt_rola_inna.Visible = chb_rola_czy_inna.Checked;
        }

        private void cmb_rola_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_rola);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania ról", ex);
            }
        }

        private void cmb_kraj_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // One query fills cmb_kraj; the address combos get copies of its table, because
                // binding all three to one table would make them share the current row. If the
                // data source is not a DataTable, the address combos stay unfilled.
                App.ComboLoad(App.SQLConnection, null, cmb_kraj);
                DataTable dt = cmb_kraj.DataSource as DataTable;
                if (dt != null)
                {
                    App.ComboLoad(cmb_adres_kraj, dt.Copy());
                    App.ComboLoad(cmb_adresKoresp_kraj, dt.Copy());
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania krajów", ex);
            }
        }

        private void cmb_kraj_Format(object sender, ListControlConvertEventArgs e)
        {
            RalberiaCombo cb = sender as RalberiaCombo;
            if (cb != null)
            {
                DataRowView dr = e.ListItem as DataRowView;
                if (dr != null)
                {
                    // While the list is closed only the first two characters of column 1 are
                    // shown; when it drops down, the full text is shown.
                    if (!cb.DroppedDown)
                    {
                        e.Value = dr[1].ToString().Substring(0, 2);
                        return;
                    }
                    else
                    {
                        e.Value = dr[1].ToString();
                        return;
                    }
                }
            }
        }

        private void cmb_kontrahent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_kontrahent.SelectedItem != null)
            {
                // A two-line address such as "Street 1\r\n00-001 City" gives L1 "Street 1" and L2
                // "00-001 City"; Trim removes the '\r'. With one line L2 keeps its old text, and
                // lines after the second are dropped.
                string[] adres = cmb_kontrahent.SelectedItem.AdresCaly.Split('\n');
                txt_adresL1.Text = adres[0].Trim();

                if (adres.Length > 1)
                {
                    txt_adresL2.Text = adres[1].Trim();
                }

                txt_nip.Text = cmb_kontrahent.SelectedItem.Nip;
                txt_nrEORI.Text = cmb_kontrahent.SelectedItem.NrEori;
                txt_idWew.Text = cmb_kontrahent.SelectedItem.IdWew;
                cmb_kraj.Text = cmb_kontrahent.SelectedItem.Kraj;

                // An empty counterparty role leaves the current role choice untouched.
                if (!string.IsNullOrEmpty(cmb_kontrahent.SelectedItem.Rola))
                {
                    cmb_rola.Text = cmb_kontrahent.SelectedItem.Rola;
                }

                txt_telefon.Text = cmb_kontrahent.SelectedItem.Kontel;
                txt_email.Text = cmb_kontrahent.SelectedItem.Konemail;
            }
        }

        /// <summary>
        /// The name is required, and a role is required unless "Inna" is checked.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_kontrahent.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cmb_kontrahent.Select();
                return;
            }

            int rola = 0;
            if (!chb_rola_czy_inna.Checked)
            {
                // Only a non-zero int counts as a chosen role; with "Inna" checked rola stays 0.
                if (cmb_rola.SelectedValue is int && (int)cmb_rola.SelectedValue!=0)
                    rola = (int)cmb_rola.SelectedValue;
                else
                {
                    MessageBox.Show(this, "Proszę wybrać rolę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    cmb_rola.Select();
                    return;
                }
            }

            Podmiot.RolaInna = chb_rola_czy_inna.Checked ? 1 : 0;
            Podmiot.Rola = rola;
            // The free-text description is cleared whenever a list role is used.
            Podmiot.OpisRoli = chb_rola_czy_inna.Checked ? txt_rola_inna.Text : "";
            Podmiot.Udzial = num_udzial.Value;
            Podmiot.Kontrahent_id = cmb_kontrahent.SelectedItemID;
            Podmiot.Nazwa = cmb_kontrahent.Text;
            Podmiot.KodKraju = cmb_kraj.Text;
            Podmiot.NIP = txt_nip.Text;
            Podmiot.NrEORI = txt_nrEORI.Text;
            Podmiot.IDWew = txt_idWew.Text;
            Podmiot.NrKlienta = txt_nrKlienta.Text;

            Podmiot.Adres_KodKraju = cmb_adres_kraj.Text;
            Podmiot.Adres_AdresL1 = txt_adresL1.Text;
            Podmiot.Adres_AdresL2 = txt_adresL2.Text;
            Podmiot.Adres_GLN = txt_adres_gln.Text;

            Podmiot.AdresKoresp_KodKraju = cmb_adresKoresp_kraj.Text;
            Podmiot.AdresKoresp_AdresL1 = txt_adresKorespL1.Text;
            Podmiot.AdresKoresp_AdresL2 = txt_adresKorespL2.Text;
            Podmiot.AdresKoresp_GLN = txt_adresKoresp_gln.Text;

            Podmiot.Telefon1 = txt_telefon.Text;
            Podmiot.Email1 = txt_email.Text;

            // The caller tells a saved edit from a cancelled one by this result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without touching Podmiot.
            Close();
        }
    }
}
